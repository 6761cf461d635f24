// Engine stand-in (not the real engine): touches, the mouse position that follows them, the
// accelerometer and the on-screen keyboard, all fed by the start program.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<Touch> touches = new List<Touch>();
        static readonly Queue<Touch> queued = new Queue<Touch>();

        public static Vector3 acceleration;
        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void Reset() { touches.Clear(); queued.Clear(); acceleration = Vector3.zero; mousePosition = Vector3.zero; TouchScreenKeyboard.current = null; }

        /// <summary>Queues a touch for a coming frame: each frame takes the next one.</summary>
        public static void Feed(TouchPhase phase, Vector2 position, Vector2 delta)
        {
            queued.Enqueue(new Touch { position = position, deltaPosition = delta, phase = phase });
        }

        internal static void BeginFrame()
        {
            touches.Clear();
            if (queued.Count == 0) return;
            Touch t = queued.Dequeue();
            touches.Add(t);
            mousePosition = (Vector3)t.position;
        }
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    /// <summary>The on-screen keyboard: the start program types into the one that is open.</summary>
    public class TouchScreenKeyboard
    {
        internal static TouchScreenKeyboard current;
        public string text;
        public bool done;
        public bool active = true;

        /// <summary>Shows the keyboard; there is one on the screen, so while it is up the same one comes back.</summary>
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type)
        {
            if (Current != null) return current;
            current = new TouchScreenKeyboard { text = text };
            EngineHost.Report("keyboard open with \"" + text + "\"");
            return current;
        }

        /// <summary>The keyboard open now, or null.</summary>
        public static TouchScreenKeyboard Current { get { return current != null && current.active && !current.done ? current : null; } }

        /// <summary>Types the whole text and presses Done.</summary>
        public void Type(string typed)
        {
            text = typed;
            done = true;
            active = false;
        }
    }
}
