using UnityEngine.SceneManagement;

public static class GameSceneManager
{
    /// <summary>
    /// This build has no loading screen scene, so showLoadingScreen does not change how the scene
    /// loads.
    /// </summary>
    public static void GoToScene(string sceneName, bool showLoadingScreen)
    {
        SceneManager.LoadScene(sceneName);
    }
}
