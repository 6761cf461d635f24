// Engine stand-in (not the real engine): the immediate-mode GUI that OnGUI draws with. Nothing is
// drawn: each frame keeps the labels and buttons drawn, for the start program to print, and a
// button reports true when a touch that began inside it ends inside it.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Labels and buttons are stored for the frame with their rectangles moved by the origins that
    /// BeginGroup and Window push. BeginFrame clears the list, and EndFrame copies it to LastFrame.
    /// </summary>
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUIStyleState { public Texture2D background; }
    public class GUISettings { public Color selectionColor = new Color(0.5f, 0.5f, 1f); }

    public class GUIStyle
    {
        public string name = "";
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(string name) { this.name = name; }
    }

    public class GUISkin : Object
    {
        public Font font;
        public GUIStyle button = new GUIStyle("button");
        public GUIStyle label = new GUIStyle("label");
        public GUISettings settings = new GUISettings();
        public GUIStyle[] customStyles = new GUIStyle[0];

        public GUIStyle FindStyle(string styleName)
        {
            if (styleName == "button") return button;
            if (styleName == "label") return label;
            foreach (GUIStyle s in customStyles) if (s != null && s.name == styleName) return s;
            return null;
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        /// <summary>One thing OnGUI drew this frame, in screen pixels from the top left.</summary>
        public class Drawn
        {
            public string kind, text;
            public Rect rect;
            public override string ToString() { return kind + " \"" + text + "\""; }
        }

        static readonly List<Drawn> drawn = new List<Drawn>();
        static readonly Stack<Vector2> origins = new Stack<Vector2>();
        static GUISkin skinValue;
        static Rect? pressed;

        public static GUISkin skin { get { return skinValue ?? (skinValue = new GUISkin()); } set { skinValue = value; } }

        /// <summary>What OnGUI drew in the last frame.</summary>
        public static Drawn[] LastFrame { get; private set; } = new Drawn[0];

        internal static void BeginFrame()
        {
            drawn.Clear();
            origins.Clear();
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) pressed = null;
        }

        internal static void EndFrame() { LastFrame = drawn.ToArray(); }

        static Vector2 Origin { get { return origins.Count == 0 ? Vector2.zero : origins.Peek(); } }
        static Rect ToScreen(Rect r) { return new Rect(r.x + Origin.x, r.y + Origin.y, r.width, r.height); }

        static void Add(string kind, Rect r, string text) { drawn.Add(new Drawn { kind = kind, rect = ToScreen(r), text = text ?? "" }); }

        public static void Label(Rect position, string text) { Add("label", position, text); }
        /// <summary>
        /// The style argument is ignored here, unlike in Unity, where it picks the skin style that
        /// draws the label.
        /// </summary>
        public static void Label(Rect position, string text, string style) { Add("label", position, text); }

        public static bool Button(Rect position, string text) { return Button(position, text, "button"); }
        public static bool Button(Rect position, string text, string style)
        {
            Add("button", position, text);
            if (Input.touchCount == 0) return false;
            Touch touch = Input.GetTouch(0);
            Rect r = ToScreen(position);
            bool inside = r.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y));
            // As in the engine, only the button that the press began on can fire when it ends.
            if (touch.phase == TouchPhase.Began && inside) pressed = r;
            return touch.phase == TouchPhase.Ended && inside && pressed.Equals(r);
        }
        /// <summary>
        /// The style passed in is ignored, unlike in Unity, where it sets how the button looks.
        /// Here it is recorded like any other button.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text, "button"); }

        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }

        public static void BeginGroup(Rect position)
        {
            Vector2 o = Origin;
            origins.Push(new Vector2(o.x + position.x, o.y + position.y));
        }
        public static void EndGroup() { if (origins.Count > 0) origins.Pop(); }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            BeginGroup(clientRect);
            func(id);
            EndGroup();
            return clientRect;
        }
    }
}
