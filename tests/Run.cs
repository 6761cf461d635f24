// A run of the program as the start command makes it, with its own saved settings file, driven
// by the same commands a player types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Run : IDisposable
{
    public Game Game = new Game(TextWriter.Null);
    public readonly List<KeyValuePair<float, string>> Reports = new List<KeyValuePair<float, string>>();
    public readonly string Prefs = Path.GetTempFileName();

    /// <summary>A run whose saved settings file holds these lines (type, key and value by tabs).</summary>
    public Run(params string[] savedSettings)
    {
        File.WriteAllLines(Prefs, savedSettings);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Prefs);
    }

    public Run Start(bool gameLoader)
    {
        Game.Start(gameLoader);
        EngineHost.Reported += what => Reports.Add(new KeyValuePair<float, string>(Time.realtimeSinceStartup, what));
        return this;
    }

    /// <summary>Starts the program as the README does and waits for the main menu.</summary>
    public Run StartGame()
    {
        Start(false);
        Game.Wait(4);
        Assert.Equal("GMMainMenu", Mode);
        return this;
    }

    /// <summary>Starts the program and a game from the menu's Play button: the same game each time.</summary>
    public Run PlayGame()
    {
        Environment.SetEnvironmentVariable("RANDOM_SEED", "2");
        StartGame();
        Do("tap MainMenuButtonPlay", "wait 3");
        Assert.Equal("GMSaveBetsy", Mode);
        return this;
    }

    /// <summary>Takes an item of this kind from the game's pool (a free one while there is one) and
    /// sets it where the game would, this far above the cow.</summary>
    public MonoBehaviour Put(string kind, float dy)
    {
        Type type = typeof(GameController).Assembly.GetType(kind + "Script");
        MonoBehaviour[] pool = EngineHost.Objects.Where(o => o.name == kind + "Collider" && o.transform.parent.name == kind + "(Clone)")
            .Select(o => (MonoBehaviour)o.GetComponent(type)).ToArray();
        FieldInfo free = type.GetFields().First(f => f.Name.EndsWith("IsAvailable", StringComparison.OrdinalIgnoreCase));
        MonoBehaviour item = pool.FirstOrDefault(s => (bool)free.GetValue(s)) ?? pool[0];
        Vector3 cow = Find<Transform>("Player").position;
        type.GetMethod("isAvailable").Invoke(item, new object[] { -1f, -1f, false, new Vector3(cow.x, cow.y + dy, 0) });
        return item;
    }

    /// <summary>Ends the game under way: a grinder from the game's pool, where the cow is.</summary>
    public void EndGame()
    {
        Put("Grinder", 0);
        Do("wait 12");
        Assert.Equal("GMGameOver", Mode);
    }

    /// <summary>Ends the program and starts it again on the same saved settings.</summary>
    public Run Restart()
    {
        Game = new Game(TextWriter.Null);
        Reports.Clear();
        return StartGame();
    }

    public void Do(params string[] commands) { foreach (string c in commands) Assert.True(Game.Command(c)); }

    public string Screen { get { return Game.DescribeScreen(); } }
    public string Mode { get { return Screen.Split('\n')[0].Replace("mode: ", ""); } }
    public T Find<T>(string name) where T : Component { return EngineHost.Objects.First(o => o.name == name).GetComponent<T>(); }
    public string Saved(string key) { return File.ReadAllLines(Prefs).Select(l => l.Split('\t')).Where(p => p[1] == key).Select(p => p[2]).FirstOrDefault(); }

    public float TimeOf(string report) { return Reports.Find(r => r.Value.Contains(report)).Key; }

    public void Dispose() { File.Delete(Prefs); }
}
