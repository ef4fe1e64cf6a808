// Stand-in for the Unity engine: Resources (files under the build output's Resources folder, and registered prefabs), TextAsset, ScriptableObject.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] _bytes = new byte[0];
        public TextAsset() { }
        public TextAsset(string text) { _bytes = System.Text.Encoding.UTF8.GetBytes(text); }
        public string text { get { return System.Text.Encoding.UTF8.GetString(_bytes); } }
        public byte[] bytes { get { return _bytes; } }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = Make(type);
            Wake(so);
            return so;
        }
        internal static ScriptableObject Make(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Cloner.FillDefaults(so, 0);
            return so;
        }
        internal static void Wake(ScriptableObject so)
        {
            foreach (var message in new[] { "Awake", "OnEnable" })
                EngineLoop.FindMethod(so.GetType(), message, 0)?.Invoke(so, null);
        }
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<(string, Type), Object> _loaded = new Dictionary<(string, Type), Object>();

        // The scene script or test names the prefab that Load<GameObject>(path) returns; it leaves the scene like an asset.
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            _prefabs[path] = prefab;
            prefab._keep = true;
            foreach (var t in prefab.GetComponentsInChildren<Transform>(true)) t.gameObject._asset = true;
            prefab._activeSelf = true;
            EngineLoop.RefreshHierarchy(prefab);
        }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance;
            if (_prefabs.TryGetValue(path, out var prefab) && Object.Alive(prefab))
            {
                if (type.IsInstanceOfType(prefab)) return prefab;
                if (typeof(Component).IsAssignableFrom(type)) return prefab.GetComponent(type);
            }
            if (_loaded.TryGetValue((path, type), out var cached) && Object.Alive(cached)) return cached;
            var file = FindFile(path);
            if (file == null) return null;
            Object asset = null;
            string name = Path.GetFileNameWithoutExtension(file);
            if (typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(ScriptableObject))
            {
                if (!file.EndsWith(".json", StringComparison.OrdinalIgnoreCase)) return null;
                var so = ScriptableObject.Make(type);
                Json.Overwrite(File.ReadAllText(file), so);
                ScriptableObject.Wake(so);
                asset = so;
            }
            else if (type.IsAssignableFrom(typeof(TextAsset))) asset = new TextAsset { _bytes = File.ReadAllBytes(file) };
            else if (type == typeof(Texture2D) || type == typeof(Texture)) asset = Image(file);
            else if (type == typeof(Sprite))
            {
                var texture = Image(file);
                asset = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            else if (type == typeof(AudioClip)) asset = new AudioClip();
            if (asset == null) return null;
            asset.name = name;
            _loaded[(path, type)] = asset;
            return asset;
        }

        static Texture2D Image(string file)
        {
            var texture = new Texture2D(8, 8) { name = Path.GetFileNameWithoutExtension(file) };
            texture.LoadImage(File.ReadAllBytes(file));
            return texture;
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
                if (!string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase) || f.EndsWith(".meta")) continue;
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
