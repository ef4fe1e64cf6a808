using UnityEngine;

/// <summary>
/// The game's own clock, read by game objects in place of Time.
/// </summary>
public static class GameTime
{
    public static float deltaTime
    {
        get { return Time.deltaTime; }
    }

    public static float unscaledDeltaTime
    {
        get { return Time.unscaledDeltaTime; }
    }
}
