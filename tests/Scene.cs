using System;
using System.IO;
using UnityEngine;
using UnityPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a scene script through the player on a fresh engine and saved-data folder, and returns
/// what it printed.
/// </summary>
public static class Scene
{
    public static string Run(string script)
    {
        EngineLoop.Reset();
        string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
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
}
