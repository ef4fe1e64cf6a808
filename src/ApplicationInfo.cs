using UnityEngine;

public static class ApplicationInfo
{
    /// <summary>
    /// True in a development build of the game.
    /// </summary>
    public static bool IsDebug
    {
        get { return Debug.isDebugBuild; }
    }

    const string AppStoreUrlFormat = "https://play.google.com/store/apps/details?id={0}";

    public static void GoToAppStoreLink()
    {
        Application.OpenURL(string.Format(AppStoreUrlFormat, Application.identifier));
    }
}
