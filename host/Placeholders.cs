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

    /// <summary>A blank picture under its owner. Effects (smoke, flames, "...Effect") are particle
    /// emitters that show only while they emit; the overlays and the dropped item show only when
    /// the game turns them on.</summary>
    public static GameObject Art(string name, Transform parent)
    {
        GameObject art = new GameObject(name);
        art.transform.SetParent(parent, false);
        Renderer renderer = art.AddComponent<Renderer>();
        renderer.sharedMaterial = new Material { name = name };
        string lower = name.ToLowerInvariant();
        if (lower.Contains("effect") || lower.Contains("smok") || lower.Contains("flame")) art.AddComponent<ParticleEmitter>();
        if (lower.Contains("overlay") || name == "droppedItem") renderer.enabled = false;
        return art;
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
            if (type == typeof(GUITexture) || type == typeof(GUIText))
            {
                GameObject gui = new GameObject(name);
                gui.transform.SetParent(owner.transform, false);
                if (type == typeof(GUIText)) return gui.AddComponent<GUIText>();
                gui.transform.localScale = Vector3.zero;
                return gui.AddComponent<GUITexture>();
            }
            GameObject art = Art(name, owner.transform);
            return type == typeof(Transform) ? (object)art.transform : art.GetComponent(type) ?? art.AddComponent(type);
        }
        return null;
    }
}
