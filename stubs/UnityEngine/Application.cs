// Stand-in for the Unity engine: Application, Debug and Random.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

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
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
        public static string temporaryCachePath { get { return Path.GetTempPath(); } }
        public static string version { get; set; } = "1.0";
        public static string identifier { get; set; } = "com.game";
        public static string productName { get; set; } = "Game";
        public static string unityVersion { get { return "2017.4"; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        public static void OpenURL(string url) { Console.Out.WriteLine("OpenURL: " + url); }
        public static void Quit() { }
    }

    public static class Debug
    {
        static void Write(object message) { Console.Out.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void Log(object message) { Write(message); }
        public static void Log(object message, Object context) { Write(message); }
        public static void LogWarning(object message) { Write(message); }
        public static void LogWarning(object message, Object context) { Write(message); }
        public static void LogError(object message) { Write(message); }
        public static void LogError(object message, Object context) { Write(message); }
        public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args)); }
        public static void LogWarningFormat(string format, params object[] args) { Write(string.Format(format, args)); }
        public static void LogErrorFormat(string format, params object[] args) { Write(string.Format(format, args)); }
        public static void LogException(Exception exception) { EngineLoop.LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write("Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f) { }
        public static bool isDebugBuild { get { return false; } }
    }

    // Seeded, so runs repeat; EngineLoop.Reset reseeds it.
    public static class Random
    {
        static System.Random _random = new System.Random(0);

        public static void InitState(int seed) { _random = new System.Random(seed); }
        public static float value { get { return (float)_random.NextDouble(); } }
        public static float Range(float min, float max) { return min + (float)_random.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : _random.Next(min, max); }
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
                return v;
            }
        }
        public static Vector3 onUnitSphere { get { Vector3 v; do v = insideUnitSphere; while (v.sqrMagnitude < 1e-6f); return v.normalized; } }
        public static Vector2 insideUnitCircle
        {
            get
            {
                Vector2 v;
                do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
                return v;
            }
        }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
    }
}
