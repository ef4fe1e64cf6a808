using UnityEngine;

public static class ApplicationInfo
{
    /// <summary>
    /// True in a debug build of the game.
    /// </summary>
#if DEBUG
    public static readonly bool IsDebug = true;
#else
    public static readonly bool IsDebug = false;
#endif

    const string AppStoreUrlFormat = "https://play.google.com/store/apps/details?id={0}";

    public static void GoToAppStoreLink()
    {
        Application.OpenURL(string.Format(AppStoreUrlFormat, Application.identifier));
    }
}
