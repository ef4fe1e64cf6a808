using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a scene script through the player on a fresh engine and saved-data folder, and returns
/// what it printed. A saved file, when given, is put in the data folder first.
/// </summary>
public static class Scene
{
    public static string Run(string script, string savedFile = null, string savedText = null)
    {
        Restart();
        string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        if (savedText != null)
        {
            Directory.CreateDirectory(dataPath);
            File.WriteAllText(Path.Combine(dataPath, savedFile), savedText);
        }
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            SceneScript.RunText(script, null);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Replace("\r", "");
    }

    // A new start of the game: a fresh engine, and none of the game's statics that a running app keeps.
    public static void Restart()
    {
        EngineLoop.Reset();
        typeof(GameDataManager).GetField("_gameData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(FacebookGameServicesManager).GetProperty("userAchievements").SetValue(null, null);
    }

    // The value a print or call line shows (after "NAME = " or "-> "); any other line as it is.
    public static string Value(string line)
    {
        return line.StartsWith("-> ") ? line.Substring(3) : line.Contains(" = ") ? line.Substring(line.IndexOf(" = ") + 3) : line;
    }
}
