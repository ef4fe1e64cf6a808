// Stand-in for the Unity engine: Resources (files under the build output's Resources folder, and registered prefabs) and TextAsset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] _bytes = new byte[0];
        public string text { get { return System.Text.Encoding.UTF8.GetString(_bytes); } }
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<(string, Type), Object> _loaded = new Dictionary<(string, Type), Object>();

        // The scene script or test names the prefab that Load<GameObject>(path) returns; it leaves the scene like an asset.
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            _prefabs[path] = prefab;
            foreach (var t in prefab.GetComponentsInChildren<Transform>(true)) t.gameObject._asset = true;
            EngineLoop.RefreshHierarchy(prefab);
        }

        // A registered prefab, or a TextAsset or blank Sprite from the file of that name (whatever its extension); else null.
        public static T Load<T>(string path) where T : Object
        {
            var type = typeof(T);
            if (_prefabs.TryGetValue(path, out var prefab) && Object.Alive(prefab)) return prefab as T;
            if (_loaded.TryGetValue((path, type), out var cached) && Object.Alive(cached)) return (T)cached;
            var file = FindFile(path);
            if (file == null) return null;
            Object asset = null;
            if (type == typeof(TextAsset)) asset = new TextAsset { _bytes = File.ReadAllBytes(file) };
            else if (type == typeof(Sprite)) asset = new Sprite();
            if (asset == null) return null;
            asset.name = Path.GetFileNameWithoutExtension(file);
            _loaded[(path, type)] = asset;
            return (T)asset;
        }

        // The file named by a resource path, whatever its extension (.json first).
        static string FindFile(string path)
        {
            var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            var name = Path.GetFileName(full);
            string found = null;
            foreach (var f in Directory.GetFiles(dir))
            {
                if (!string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) continue;
                if (f.EndsWith(".json", StringComparison.OrdinalIgnoreCase)) return f;
                found = found ?? f;
            }
            return found;
        }

        internal static void Reset()
        {
            _prefabs.Clear();
            _loaded.Clear();
        }
    }
}
