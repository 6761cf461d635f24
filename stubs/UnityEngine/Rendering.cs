// Engine stand-in (not the real engine): what the scripts draw and play with. Nothing is drawn;
// each part keeps its state, and the start program prints what would show. Art is blank.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }

        /// <summary>The colours of a block, row by row from its bottom left.</summary>
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            if (x < 0 || y < 0 || x + blockWidth > width || y + blockHeight > height)
                throw new ArgumentException("Texture2D.GetPixels: the block lies outside the texture");
            Color[] block = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; row++)
                System.Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
            return block;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors.Length != pixels.Length) throw new ArgumentException("Texture2D.SetPixels: wrong number of pixels");
            colors.CopyTo(pixels, 0);
        }

        public void Apply() { }
    }

    public class Sprite : Object { }
    public class TextAsset : Object { public string text = ""; }
    public class AudioClip : Object { public float length = 1f; }

    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public void SetColor(string property, Color c) { if (property == "_Color") color = c; }
        internal Material Copy() { return (Material)MemberwiseClone(); }
    }

    public class Font : Object
    {
        public Material material = new Material();
        public int fontSize = 16;
    }

    public class Renderer : Component
    {
        Material shared = new Material { name = "Default-Material" };
        bool instanced;
        public bool enabled = true;

        /// <summary>This renderer's own copy of its material, made on first use and named "... (Instance)".</summary>
        public Material material
        {
            get
            {
                if (shared != null && !instanced)
                {
                    Material copy = shared.Copy();
                    copy.name = shared.name + " (Instance)";
                    shared = copy;
                    instanced = true;
                }
                return shared;
            }
            set { shared = value; instanced = false; }
        }
        public Material sharedMaterial { get { return shared; } set { shared = value; instanced = false; } }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play()
        {
            isPlaying = true;
            EngineHost.Report("sound " + (clip ? clip.name : "(none)") + " plays at volume " + volume.ToString("0.##") + (loop ? ", looping" : ""));
        }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor = Color.black;
        public float orthographicSize = 5f;

        /// <summary>A ray from the camera through a screen point: for the orthographic camera, straight
        /// ahead from the point of the view that the screen point shows.</summary>
        public Ray ScreenPointToRay(Vector3 screenPos)
        {
            float aspect = (float)Screen.width / Screen.height;
            float vx = screenPos.x / Screen.width * 2 - 1, vy = screenPos.y / Screen.height * 2 - 1;
            Vector3 p = transform.position;
            return new Ray(new Vector3(p.x + vx * orthographicSize * aspect, p.y + vy * orthographicSize, p.z), new Vector3(0, 0, 1));
        }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    /// <summary>A picture on the screen: its place is the transform's x and y as a part of the screen,
    /// plus pixelInset in pixels.</summary>
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;

        public Rect ScreenRect
        {
            get
            {
                Vector3 p = transform.position, s = transform.localScale;
                float w = s.x * Screen.width, h = s.y * Screen.height;
                return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
            }
        }

        public bool HitTest(Vector3 screenPosition, Camera camera) { return ScreenRect.Contains(screenPosition); }
        public bool HitTest(Vector3 screenPosition) { return HitTest(screenPosition, null); }
    }

    /// <summary>A line of text on the screen, placed like a GUITexture.</summary>
    public class GUIText : Behaviour
    {
        /// <summary>The font a text shows in when none is given.</summary>
        public static readonly Font DefaultFont = new Font { name = "Arial" };
        public string text = "";
        public Font font = DefaultFont;
        public int fontSize;
        public Vector2 pixelOffset;
        public Material material = new Material();
        public Color color = Color.white;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        RectTransform rect;
        public RectTransform rectTransform { get { return rect ?? (rect = new RectTransform()); } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }
}
