// Blank art for the scene: every art field that the scene leaves unset (materials, textures,
// clips, fonts, skins, and the pictures, texts, renderers and particle emitters that scripts point
// to) gets a blank placeholder named after the field. References to scripts, the player, the
// cameras and the templates are never made here: the scene sets them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Placeholders
{
    public static void Fill()
    {
        foreach (GameObject go in EngineHost.Objects)
            foreach (MonoBehaviour script in go.GetComponents(typeof(MonoBehaviour)).Cast<MonoBehaviour>())
                for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (f.GetValue(script) == null)
                        {
                            object art = Make(f.FieldType, f.Name, go);
                            if (art != null) f.SetValue(script, art);
                        }
    }

    static object Make(Type type, string name, GameObject owner)
    {
        if (type == typeof(Material)) return new Material { name = name };
        if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(64, 64) { name = name };
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (type == typeof(Font)) return new Font { name = name };
        if (type == typeof(GUISkin)) return new GUISkin { name = name };
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (type == typeof(TextAsset)) return new TextAsset { name = name };
        if (type == typeof(GUITexture) || type == typeof(GUIText) || type == typeof(Transform) || type == typeof(Renderer) || type == typeof(ParticleEmitter))
        {
            GameObject art = new GameObject(name);
            art.transform.SetParent(owner.transform, false);
            if (type == typeof(GUITexture)) { art.transform.localScale = Vector3.zero; return art.AddComponent<GUITexture>(); }
            if (type == typeof(GUIText)) return art.AddComponent<GUIText>();
            art.AddComponent<Renderer>().sharedMaterial = new Material { name = name };
            art.AddComponent<ParticleEmitter>();
            return type == typeof(Transform) ? (object)art.transform : art.GetComponent(type);
        }
        return null;
    }
}
