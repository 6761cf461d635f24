// A run of the program as the start command makes it, with its own saved settings file.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Run : IDisposable
{
    public readonly Game Game = new Game(TextWriter.Null);
    public readonly List<KeyValuePair<float, string>> Reports = new List<KeyValuePair<float, string>>();
    readonly string prefs = Path.GetTempFileName();

    /// <summary>A run whose saved settings file holds these lines (type, key and value by tabs).</summary>
    public Run(params string[] savedSettings)
    {
        File.WriteAllLines(prefs, savedSettings);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
    }

    public Run Start(bool gameLoader)
    {
        Game.Start(gameLoader);
        EngineHost.Reported += what => Reports.Add(new KeyValuePair<float, string>(Time.realtimeSinceStartup, what));
        return this;
    }

    public float TimeOf(string report) { return Reports.Find(r => r.Value.Contains(report)).Key; }

    public void Dispose() { File.Delete(prefs); }
}
