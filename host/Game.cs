// The engine's part of a run: builds the first scene, runs frames in simulated time, takes the
// player's commands and prints what the screen shows whenever it changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Game
{
    public const float FrameTime = 1f / 60f;
    readonly TextWriter output;
    string lastScreen = "", lastScene = "";
    float lastSceneTime = -1;
    readonly HashSet<string> errorsShown = new HashSet<string>();

    /// <summary>Every line printed, for tests to read.</summary>
    public readonly List<string> Printed = new List<string>();

    public Game(TextWriter output) { this.output = output; }

    /// <summary>Starts a run on the first part's loader, or on the game's own loader when asked.</summary>
    public void Start(bool gameLoader)
    {
        EngineHost.Reset();
        Screen.SetResolution(640, 960, true);
        // RANDOM_SEED makes a run repeat itself exactly.
        int seed;
        UnityEngine.Random.InitState(int.TryParse(Environment.GetEnvironmentVariable("RANDOM_SEED"), out seed) ? seed : Environment.TickCount);
        EngineHost.Scenes.Clear();
        EngineHost.Scenes[MainScene.Name] = MainScene.Build;
        // An error that repeats every frame is shown once.
        EngineHost.Reported += what => { if (!what.StartsWith("error") || errorsShown.Add(what)) Print(what); };
        EngineHost.Build(gameLoader ? (Action)Scenes.GameLoader : Scenes.Loader);
        ShowScreen();
    }

    void Print(string line)
    {
        string stamped = "[" + Time.realtimeSinceStartup.ToString("0.00", CultureInfo.InvariantCulture) + "s] " + line;
        Printed.Add(stamped);
        output.WriteLine(stamped);
    }

    /// <summary>Runs frames for this many seconds of simulated time.</summary>
    public void Wait(float seconds)
    {
        float end = Time.realtimeSinceStartup + seconds - FrameTime / 2;
        while (Time.realtimeSinceStartup < end) Frame();
    }

    public void Frame()
    {
        EngineHost.Step(FrameTime);
        ShowScreen();
    }

    /// <summary>Carries out one command line; false when the run should end.</summary>
    public bool Command(string line)
    {
        string[] words = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "quit":
                return false;
            case "wait":
                float seconds;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) { Print("wait takes seconds, as in: wait 3"); break; }
                Wait(seconds);
                break;
            case "tap":
                GUITexture button = EngineHost.Objects.Where(o => o.name == arg && o.activeInHierarchy)
                    .Select(o => o.GetComponent<GUITexture>()).FirstOrDefault(t => t != null);
                if (button == null) { Print("no button " + arg + " on the screen"); break; }
                Rect r = button.ScreenRect;
                Touch(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
                break;
            case "press":
                GUI.Drawn[] all = GUI.LastFrame.Where(d => d.kind == "button").ToArray();
                int number;
                GUI.Drawn pressed = arg.StartsWith("#") && int.TryParse(arg.Substring(1), out number) && number >= 1 && number <= all.Length
                    ? all[number - 1] : all.FirstOrDefault(d => d.text == arg);
                if (pressed == null) { Print("no button \"" + arg + "\" is drawn"); break; }
                // OnGUI counts from the top of the screen, touches from the bottom.
                Touch(new Vector2(pressed.rect.x + pressed.rect.width / 2, Screen.height - (pressed.rect.y + pressed.rect.height / 2)));
                break;
            case "drag":
                float dy;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out dy)) { Print("drag takes how far the finger moves up, in pixels, as in: drag 200"); break; }
                // A finger put down mid-screen and moved up (or down) over ten frames.
                Vector2 at = new Vector2(Screen.width / 2f, Screen.height / 2f);
                Input.Feed(TouchPhase.Began, at, Vector2.zero);
                for (int i = 1; i <= 10; i++) Input.Feed(TouchPhase.Moved, at + new Vector2(0, dy * i / 10), new Vector2(0, dy / 10));
                Input.Feed(TouchPhase.Ended, at + new Vector2(0, dy), Vector2.zero);
                for (int i = 0; i < 42; i++) Frame();
                break;
            case "touch":
                float[] xy = arg.Split(' ').Select(v => { float f; return float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : float.NaN; }).ToArray();
                if (xy.Length != 2 || xy.Any(float.IsNaN)) { Print("touch takes a screen point, as in: touch 320 480"); break; }
                Touch(new Vector2(xy[0], xy[1]));
                break;
            case "tilt":
                float tilt;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out tilt)) { Print("tilt takes the sideways tilt, as in: tilt -0.3"); break; }
                Input.acceleration = new Vector3(tilt, Input.acceleration.y, Input.acceleration.z);
                break;
            case "type":
                Wait(0.5f);
                TouchScreenKeyboard keyboard = TouchScreenKeyboard.Current;
                if (keyboard == null) { Print("no keyboard is open"); break; }
                keyboard.Type(arg);
                Wait(0.5f);
                break;
            default:
                Print("unknown command: " + words[0] + " (commands: tap NAME, press TEXT, touch X Y, drag DY, tilt X, type TEXT, wait SECONDS, quit)");
                break;
        }
        return true;
    }

    /// <summary>Presses a screen point and lets go: the finger stays down long enough for buttons that
    /// are polled every few frames, then the frames run until the release has been seen.</summary>
    public void Touch(Vector2 point)
    {
        const int frames = 8;
        Input.Feed(TouchPhase.Began, point, Vector2.zero);
        for (int i = 1; i < frames; i++) Input.Feed(i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary, point, Vector2.zero);
        // Then half a second passes, as between a player's taps.
        for (int i = 0; i < frames + 30; i++) Frame();
    }

    static bool OnScreen(float x, float y) { return x >= 0 && x <= Screen.width && y >= 0 && y <= Screen.height; }

    /// <summary>What the screen shows, one line a thing on it.</summary>
    public string DescribeScreen()
    {
        List<string> lines = new List<string>();
        List<string> buttons = new List<string>();
        GameController gc = Controller();
        foreach (GameObject go in EngineHost.Objects.Where(o => o.activeInHierarchy))
        {
            UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image>();
            if (image != null && image.enabled) lines.Add("image " + go.name + ": " + (image.sprite ? image.sprite.name : "(none)"));
            GUITexture texture = go.GetComponent<GUITexture>();
            if (texture != null && texture.enabled && texture.color.a > 0.01f)
            {
                Rect r = texture.ScreenRect;
                if (OnScreen(r.x + r.width / 2, r.y + r.height / 2))
                {
                    // The loaders' pictures are shown with their place; the game's by name.
                    if (gc == null) lines.Add("picture " + go.name + " at " + r);
                    else buttons.Add(go.name + (texture.texture ? " [" + texture.texture.name + "]" : ""));
                }
            }
            GUIText text = go.GetComponent<GUIText>();
            if (text != null && text.enabled && text.text.Length > 0)
            {
                Vector3 p = go.transform.position;
                if (OnScreen(p.x * Screen.width + text.pixelOffset.x, p.y * Screen.height + text.pixelOffset.y))
                    lines.Add("text " + go.name + ": " + text.text.Replace("\n", " / "));
            }
            UnityEngine.UI.Text uiText = go.GetComponent<UnityEngine.UI.Text>();
            if (uiText != null && uiText.enabled && uiText.text.Length > 0) lines.Add("text " + go.name + ": " + uiText.text.Replace("\n", " / "));
        }
        if (buttons.Count > 0) lines.Add("buttons: " + string.Join(", ", buttons));
        // What OnGUI drew: its labels, and its buttons by their text (or their number, as press takes them).
        GUI.Drawn[] drawn = GUI.LastFrame;
        foreach (GUI.Drawn d in drawn.Where(d => d.kind == "label" && d.text.Trim().Length > 0))
            lines.Add("label: " + d.text.Replace("\r\n", " / ").Replace("\n", " / "));
        GUI.Drawn[] guiButtons = drawn.Where(d => d.kind == "button").ToArray();
        if (guiButtons.Length > 0) lines.Add("gui buttons: " + string.Join(", ", guiButtons.Select((b, i) => "#" + (i + 1) + (b.text.Length > 0 ? " " + b.text : ""))));
        if (gc != null) lines.Insert(0, "mode: " + ModeName(gc));
        return string.Join("\n", lines);
    }

    static GameController Controller() { return EngineHost.Objects.Select(o => o.GetComponent<GameController>()).FirstOrDefault(c => c != null); }

    /// <summary>The name of the game mode the controller is in (GMMainMenu, GMOptions, ...).</summary>
    public static string ModeName(GameController gc)
    {
        float current = (float)typeof(GameController).GetField("CurrentGameMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gc);
        FieldInfo mode = typeof(GameController).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(f => f.Name.StartsWith("GM") && f.FieldType == typeof(float) && (float)f.GetValue(gc) == current);
        return mode == null ? current.ToString(CultureInfo.InvariantCulture) : mode.Name;
    }

    /// <summary>The art in the camera's view: each object's picture (material), and the particle
    /// effects that are playing, named as the scene names them.</summary>
    public string DescribeScene()
    {
        GameController gc = Controller();
        if (gc == null || !gc.MainCamera) return "";
        Camera cam = gc.MainCamera;
        Vector3 c = cam.transform.position;
        float h = cam.orthographicSize, w = h * Screen.width / Screen.height;
        SortedDictionary<string, int> shown = new SortedDictionary<string, int>(StringComparer.Ordinal);
        foreach (GameObject go in EngineHost.Objects.Where(o => o.activeInHierarchy))
        {
            Vector3 p = go.transform.position;
            if (Math.Abs(p.x - c.x) > w + 0.5f || Math.Abs(p.y - c.y) > h + 0.5f) continue;
            Renderer r = go.GetComponent<Renderer>();
            ParticleEmitter e = go.GetComponent<ParticleEmitter>();
            string what = null;
            if (e != null) { if (e.emit) what = go.name + " (playing)"; }
            else if (r != null && r.enabled && r.sharedMaterial != null)
            {
                string material = r.sharedMaterial.name.Replace(" (Instance)", "");
                if (material != "Default-Material") what = material == go.name ? go.name : go.name + " (" + material + ")";
            }
            if (what == null) continue;
            int n;
            shown.TryGetValue(what, out n);
            shown[what] = n + 1;
        }
        return string.Join(", ", shown.Select(kv => kv.Value > 1 ? kv.Key + " x" + kv.Value : kv.Key));
    }

    void ShowScreen()
    {
        string screen = DescribeScreen();
        if (screen != lastScreen)
        {
            lastScreen = screen;
            Print("screen:" + (screen.Length == 0 ? " (blank)" : "\n  " + screen.Replace("\n", "\n  ")));
        }
        // The art moves all the time: it is shown at most twice a second.
        if (Time.realtimeSinceStartup - lastSceneTime < 0.5f) return;
        string scene = DescribeScene();
        if (scene == lastScene) return;
        lastScene = scene;
        lastSceneTime = Time.realtimeSinceStartup;
        Print("in view: " + (scene.Length == 0 ? "(nothing)" : scene));
    }
}
