// Stand-in for the Unity engine: renderers, materials, textures, sprites, particle systems, cameras and gizmos (nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        internal bool _enabled = true;
        internal Material[] _sharedMaterials = new Material[0];
        internal int _sortingOrder;
        [NonSerialized] internal bool _instanced, _wasVisible;

        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        public bool isVisible { get { return _enabled && !_destroyed && gameObject.activeInHierarchy; } }
        public int sortingOrder { get { return _sortingOrder; } set { _sortingOrder = value; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
        public Material sharedMaterial
        {
            get { return _sharedMaterials.Length > 0 ? _sharedMaterials[0] : null; }
            set { _sharedMaterials = new[] { value }; _instanced = false; }
        }
        public Material[] sharedMaterials { get { return (Material[])_sharedMaterials.Clone(); } set { _sharedMaterials = (Material[])value.Clone(); _instanced = false; } }
        public Material material
        {
            get { var m = materials; return m.Length > 0 ? m[0] : null; }
            set { _sharedMaterials = new[] { value }; _instanced = true; }
        }
        // Like Unity, the first access to material(s) gives this renderer its own copies.
        public Material[] materials
        {
            get
            {
                if (!_instanced)
                {
                    if (_sharedMaterials.Length == 0) _sharedMaterials = new[] { new Material((Shader)null) };
                    for (int i = 0; i < _sharedMaterials.Length; i++)
                        if (_sharedMaterials[i] != null) _sharedMaterials[i] = new Material(_sharedMaterials[i]) { name = _sharedMaterials[i].name + " (Instance)" };
                    _instanced = true;
                }
                return (Material[])_sharedMaterials.Clone();
            }
            set { _sharedMaterials = (Material[])value.Clone(); _instanced = true; }
        }

        // Sends OnBecameVisible/OnBecameInvisible when isVisible changes; run once a frame.
        internal static void CheckVisibility()
        {
            foreach (var r in EngineLoop.All<Renderer>())
            {
                bool visible = r.isVisible;
                if (visible == r._wasVisible) continue;
                r._wasVisible = visible;
                EngineLoop.SendToObject(r.gameObject, visible ? "OnBecameVisible" : "OnBecameInvisible", null);
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        internal Sprite _sprite;
        internal Color _color = Color.white;
        public Sprite sprite { get { return _sprite; } set { _sprite = value; } }
        public Color color { get { return _color; } set { _color = value; } }
    }

    public class LineRenderer : Renderer
    {
        internal Vector3[] _positions = new Vector3[2];
        internal float _startWidth = 1f, _endWidth = 1f;
        internal Color _startColor = Color.white, _endColor = Color.white;
        internal bool _useWorldSpace = true;

        public int positionCount { get { return _positions.Length; } set { Array.Resize(ref _positions, value); } }
        public void SetPosition(int index, Vector3 position) { _positions[index] = position; }
        public Vector3 GetPosition(int index) { return _positions[index]; }
        public void SetPositions(Vector3[] positions) { _positions = (Vector3[])positions.Clone(); }
        public float startWidth { get { return _startWidth; } set { _startWidth = value; } }
        public float endWidth { get { return _endWidth; } set { _endWidth = value; } }
        public Color startColor { get { return _startColor; } set { _startColor = value; } }
        public Color endColor { get { return _endColor; } set { _endColor = value; } }
        public bool useWorldSpace { get { return _useWorldSpace; } set { _useWorldSpace = value; } }
    }

    public class TrailRenderer : Renderer
    {
        internal float _time = 5f;
        internal bool _emitting = true;
        [NonSerialized] internal int _clearCount;
        public float time { get { return _time; } set { _time = value; } }
        public bool emitting { get { return _emitting; } set { _emitting = value; } }
        public void Clear() { _clearCount++; }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return Animator.StringToHash(name); }
    }

    public class Material : Object
    {
        [NonSerialized] internal Dictionary<string, object> _properties = new Dictionary<string, object>();
        public Shader shader;

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            _properties = new Dictionary<string, object>(source._properties);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public bool HasProperty(string name) { return _properties.ContainsKey(name) || name == "_Color"; }
        public void SetFloat(string name, float value) { _properties[name] = value; }
        public float GetFloat(string name) { return _properties.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetColor(string name, Color value) { _properties[name] = value; }
        public Color GetColor(string name) { return _properties.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
        public void SetVector(string name, Vector4 value) { _properties[name] = value; }
        public Vector4 GetVector(string name) { return _properties.TryGetValue(name, out var v) && v is Vector4 c ? c : Vector4.zero; }
        public void SetTexture(string name, Texture value) { _properties[name] = value; }
        public Texture GetTexture(string name) { return _properties.TryGetValue(name, out var v) ? v as Texture : null; }
    }

    public class Texture : Object
    {
        internal int _width, _height;
        public int width { get { return _width; } set { _width = value; } }
        public int height { get { return _height; } set { _height = value; } }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { _width = width; _height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

        // Takes the size from PNG or JPEG data; other data gives Unity's 8x8 "invalid image" texture and false.
        public bool LoadImage(byte[] data)
        {
            if (ImageSize(data, out _width, out _height)) return true;
            _width = _height = 8;
            return false;
        }
        public void Apply() { }
        public byte[] EncodeToPNG() { return new byte[0]; }

        internal static bool ImageSize(byte[] data, out int width, out int height)
        {
            width = height = 0;
            if (data == null) return false;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
                return true;
            }
            for (int i = 2; data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8 && i + 9 < data.Length;)
            {
                if (data[i] != 0xFF) return false;
                int marker = data[i + 1], length = data[i + 2] << 8 | data[i + 3];
                if (marker >= 0xC0 && marker <= 0xC3)
                {
                    height = data[i + 5] << 8 | data[i + 6];
                    width = data[i + 7] << 8 | data[i + 8];
                    return true;
                }
                i += 2 + length;
            }
            return false;
        }
    }

    public class Sprite : Object
    {
        internal Texture2D _texture;
        internal Rect _rect;
        internal Vector2 _pivot;
        public Texture2D texture { get { return _texture; } }
        public Rect rect { get { return _rect; } }
        public Vector2 pivot { get { return _pivot; } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { _texture = texture, _rect = rect, _pivot = pivot, name = texture != null ? texture.name : "" };
        }
    }

    public class ParticleSystem : Component
    {
        internal bool _playOnAwake = true;
        [NonSerialized] internal bool _playing, _paused;

        public bool playOnAwake { get { return _playOnAwake; } set { _playOnAwake = value; } }
        public bool isPlaying { get { return _playing && !_paused; } }
        public bool isPaused { get { return _paused; } }
        public bool isStopped { get { return !_playing; } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { _playing = true; _paused = false; if (withChildren) ForChildren(p => p.Play(false)); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { _playing = _paused = false; if (withChildren) ForChildren(p => p.Stop(false)); }
        public void Pause() { if (_playing) _paused = true; }
        public void Clear() { }
        public void Emit(int count) { }
        void ForChildren(Action<ParticleSystem> action)
        {
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) action(p);
        }
        void OnEnable() { if (_playOnAwake) Play(false); }
        void OnDisable() { Stop(false); }
    }

    public class Camera : Behaviour
    {
        internal float _fieldOfView = 60f;
        public float fieldOfView { get { return _fieldOfView; } set { _fieldOfView = value; } }
        public static Camera main
        {
            get
            {
                foreach (var c in EngineLoop.All<Camera>())
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}
