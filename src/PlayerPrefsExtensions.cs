using UnityEngine;

/// <summary>
/// PlayerPrefs access for bools (stored as 1 or 0) and strings, with defaults.
/// </summary>
public static class PlayerPrefsExtensions
{
    public static bool Get(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    public static void Set(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static string Get(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public static void Set(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }
}
