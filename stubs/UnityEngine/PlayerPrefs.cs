// Stand-in for the Unity engine: PlayerPrefs, kept as JSON in Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        const string FileName = "PlayerPrefs.json";
        static Store _store;
        static string _loadedFrom;

        // Reloads whenever the data path (UNITY_PERSISTENT_DATA_PATH) has changed since the last access.
        static Store Current
        {
            get
            {
                var file = Path.Combine(Application.persistentDataPath, FileName);
                if (_store == null || _loadedFrom != file)
                {
                    _loadedFrom = file;
                    _store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
                }
                return _store;
            }
        }

        /// <summary>
        /// Each set writes the whole file at once, while Unity keeps changes in memory until Save
        /// is called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { var s = Current; Remove(s, key); s.ints[key] = value; Save(); }
        public static void SetString(string key, string value) { var s = Current; Remove(s, key); s.strings[key] = value; Save(); }
        public static int GetInt(string key, int defaultValue = 0) { return Current.ints.TryGetValue(key, out var v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Current.strings.TryGetValue(key, out var v) ? v : defaultValue; }
        public static bool HasKey(string key) { var s = Current; return s.ints.ContainsKey(key) || s.strings.ContainsKey(key); }

        public static void Save()
        {
            var s = Current;
            Directory.CreateDirectory(Path.GetDirectoryName(_loadedFrom));
            File.WriteAllText(_loadedFrom, JsonSerializer.Serialize(s, new JsonSerializerOptions { WriteIndented = true }));
        }

        static void Remove(Store s, string key) { s.ints.Remove(key); s.strings.Remove(key); }

        internal static void Reset() { _store = null; _loadedFrom = null; }
    }
}
