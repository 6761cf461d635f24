// The scenes of the build, made in code from the project's own classes as the editor would hold
// them. Art is blank: sprites, textures and clips are named placeholders.
extern alias loader;
using UnityEngine;

public static class Scenes
{
    /// <summary>The first part's loader: the logo flashing on a UI image, with the electricity sound.</summary>
    public static void Loader()
    {
        GameObject go = new GameObject("AppLoader");
        UnityEngine.UI.Image image = new GameObject("LoadingTexture").AddComponent<UnityEngine.UI.Image>();
        loader::AppLoader loader = go.AddComponent<loader::AppLoader>();
        loader.LoadingTexture = image;
        loader.LoadingLogo = new Sprite { name = "LoadingLogo" };
        loader.LoadingDark = new Sprite { name = "LoadingDark" };
        loader.electricityAudio = new AudioClip { name = "electricity", length = 3.5f };
    }

    /// <summary>The game's loader: the loading picture as a GUITexture laid out for 320x480.</summary>
    public static void GameLoader()
    {
        GameObject go = new GameObject("AppLoader");
        GameObject picture = new GameObject("LoadingTexture");
        picture.transform.localScale = Vector3.zero;
        GUITexture texture = picture.AddComponent<GUITexture>();
        texture.pixelInset = new Rect(0, 0, 320, 480);
        texture.texture = new Texture2D(320, 480) { name = "Loading" };
        AppLoader loader = go.AddComponent<AppLoader>();
        loader.LoadingBackground = picture.transform;
        loader.LoadingTexture = texture;
    }
}
