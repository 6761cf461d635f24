// The engine's part of a run: builds the first scene, runs frames in simulated time, takes the
// player's commands and prints what the screen shows whenever it changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Game
{
    public const float FrameTime = 1f / 60f;
    readonly TextWriter output;
    string lastScreen = "";

    /// <summary>Every line printed, for tests to read.</summary>
    public readonly List<string> Printed = new List<string>();

    public Game(TextWriter output) { this.output = output; }

    /// <summary>Starts a run on the first part's loader, or on the game's own loader when asked.</summary>
    public void Start(bool gameLoader)
    {
        EngineHost.Reset();
        Screen.SetResolution(640, 960, true);
        EngineHost.Scenes.Clear();
        EngineHost.Reported += what => Print(what);
        EngineHost.Build(gameLoader ? (Action)Scenes.Loader002 : Scenes.Loader001);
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
            default:
                Print("unknown command: " + words[0] + " (commands: wait SECONDS, quit)");
                break;
        }
        return true;
    }

    /// <summary>What the screen shows, one line a thing on it.</summary>
    public string DescribeScreen()
    {
        List<string> lines = new List<string>();
        foreach (GameObject go in EngineHost.Objects.Where(o => o.activeInHierarchy))
        {
            UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image>();
            if (image != null && image.enabled) lines.Add("image " + go.name + ": " + (image.sprite ? image.sprite.name : "(none)"));
            GUITexture texture = go.GetComponent<GUITexture>();
            if (texture != null && texture.enabled) lines.Add("picture " + go.name + " at " + texture.ScreenRect);
            GUIText text = go.GetComponent<GUIText>();
            if (text != null && text.enabled && text.text.Length > 0) lines.Add("text " + go.name + ": " + text.text.Replace("\n", " / "));
        }
        return string.Join("\n", lines);
    }

    void ShowScreen()
    {
        string screen = DescribeScreen();
        if (screen == lastScreen) return;
        lastScreen = screen;
        Print("screen:" + (screen.Length == 0 ? " (blank)" : "\n  " + screen.Replace("\n", "\n  ")));
    }
}
