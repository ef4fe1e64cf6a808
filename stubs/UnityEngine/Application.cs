// Stand-in for the Unity engine: Application, Debug and Random.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        // UNITY_PERSISTENT_DATA_PATH, read on every call; default: "PlayerData" under the current folder.
        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                return Path.GetFullPath(string.IsNullOrEmpty(path) ? "PlayerData" : path);
            }
        }
        /// <summary>
        /// This is a fixed string here, while Unity returns the version set in the player settings.
        /// </summary>
        public static string version { get { return "1.0"; } }
        public static string identifier { get { return "com.game"; } }

        public static void OpenURL(string url) { Console.Out.WriteLine("OpenURL: " + url); }
    }

    public static class Debug
    {
        static void Write(object message) { Console.Out.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void Log(object message) { Write(message); }
        public static void LogWarning(object message) { Write(message); }
        public static void LogError(object message) { Write(message); }
        public static void LogException(Exception exception) { EngineLoop.LogException(exception); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        // UNITY_DEBUG_BUILD=1: a development build; unset, a release build.
        public static bool isDebugBuild { get { return Environment.GetEnvironmentVariable("UNITY_DEBUG_BUILD") == "1"; } }
    }

    // Seeded, so runs repeat; EngineLoop.Reset reseeds it.
    public static class Random
    {
        static System.Random _random = new System.Random(0);

        internal static void InitState(int seed) { _random = new System.Random(seed); }
        /// <summary>
        /// NextDouble stays below 1, so max is never returned here, while Unity's float Range
        /// includes max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)_random.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : _random.Next(min, max); }
    }
}
