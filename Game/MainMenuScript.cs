/*
 * Switches the renderers of six assigned menu transforms, a grill with smoke and flames and a cow
 * with eyes and tail, on or off together.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform GrillImage;
    public UnityEngine.Transform GrillSmoking;
    public UnityEngine.Transform GrillFlames;
    public UnityEngine.Transform CowImage;
    public UnityEngine.Transform CowEyes;
    public UnityEngine.Transform CowTail;

    public virtual void menuVisible(bool setVisible)
    {
        GrillImage.GetComponent<Renderer>().enabled = setVisible;
        // Smoke and flame renderers are reached through each transform's ParticleEmitter, so both
        // transforms need that component as well as a Renderer.
        GrillSmoking.GetComponent<ParticleEmitter>().GetComponent<Renderer>().enabled = setVisible;
        GrillFlames.GetComponent<ParticleEmitter>().GetComponent<Renderer>().enabled = setVisible;
        CowImage.GetComponent<Renderer>().enabled = setVisible;
        CowEyes.GetComponent<Renderer>().enabled = setVisible;
        CowTail.GetComponent<Renderer>().enabled = setVisible;
    }

    public virtual void Main() { }
}
