// Stand-in for the Unity engine: SceneManager, Scene and LoadSceneMode (a scene is whatever the player's scene loader builds).
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene { }

    public static class SceneManager
    {
        static string _pendingName;
        static LoadSceneMode _pendingMode;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        // Set by the player: builds the scene named; false when there is no such scene file.
        public static Func<string, bool> sceneFileLoader;

        // Inside a frame the load happens at the end of that frame, as in Unity; outside one it happens at once.
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (EngineLoop._inFrame) { _pendingName = sceneName; _pendingMode = mode; }
            else Load(sceneName, mode);
        }

        internal static void LoadPending()
        {
            if (_pendingName == null) return;
            var name = _pendingName;
            _pendingName = null;
            Load(name, _pendingMode);
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (var go in EngineLoop.Objects())
                    if (go.transform._parent == null && !go._keep && !go._asset) EngineLoop.DestroyNow(go);
            sceneFileLoader?.Invoke(sceneName);
            Console.Out.WriteLine("Scene loaded: " + sceneName);
            sceneLoaded?.Invoke(new Scene(), mode);
        }

        internal static void Reset()
        {
            _pendingName = null;
            sceneLoaded = null;
        }
    }
}
