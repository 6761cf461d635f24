// Plugin stand-in (not the third-party localisation class the game was built with): the game's
// texts, read from the data files that ship with the game (Resources/Languages/<CODE>.txt beside
// the program: KEY=text a line, \n for a new line). Each language's font is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class Language
{
    static readonly Dictionary<string, string> entries = new Dictionary<string, string>();
    static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
    static string current;

    /// <summary>The folder of the language files: LANGUAGES_DIR, or Resources/Languages beside the program.</summary>
    static string Folder
    {
        get { return Environment.GetEnvironmentVariable("LANGUAGES_DIR") ?? Path.Combine(AppContext.BaseDirectory, "Resources", "Languages"); }
    }

    /// <summary>Loads the texts of the language with this code (EN, ZH, DE, FR, IT, ES, KO, JA).
    /// An unknown code keeps the language that was loaded.</summary>
    public static void SwitchLanguage(string code)
    {
        string file = Path.Combine(Folder, code + ".txt");
        if (!File.Exists(file))
        {
            Debug.Log("Language: no texts for \"" + code + "\"");
            if (current == null && code != "EN") SwitchLanguage("EN");
            return;
        }
        entries.Clear();
        foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
        {
            if (line.StartsWith("#")) continue;
            int eq = line.IndexOf('=');
            if (eq > 0) entries[line.Substring(0, eq)] = line.Substring(eq + 1).Replace("\\n", "\n");
        }
        current = code;
    }

    /// <summary>The text of a key in the current language (English until another is chosen);
    /// a key that the language lacks comes back as itself.</summary>
    public static string Get(string key)
    {
        if (current == null) SwitchLanguage("EN");
        string text;
        return entries.TryGetValue(key, out text) ? text : key;
    }

    /// <summary>A language's asset by name: only "font", a blank font per language.</summary>
    public static UnityEngine.Object GetAsset(string name)
    {
        if (current == null) SwitchLanguage("EN");
        if (name != "font") return null;
        Font font;
        if (!fonts.TryGetValue(current, out font)) fonts[current] = font = new Font { name = "font_" + current };
        return font;
    }

    /// <summary>Every text of the current language, one after another.</summary>
    public static string GetAllEntries()
    {
        if (current == null) SwitchLanguage("EN");
        return string.Concat(entries.Values);
    }
}
