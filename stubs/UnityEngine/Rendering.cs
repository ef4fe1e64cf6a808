// Stand-in for the Unity engine: renderers, materials, textures, sprites, particle systems and gizmos (nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        internal bool _enabled = true;
        internal Material _material;
        [NonSerialized] internal bool _instanced, _wasVisible;

        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        /// <summary>
        /// Needs only enabled, alive and active in hierarchy; unlike Unity, no camera has to see
        /// it.
        /// </summary>
        public bool isVisible { get { return _enabled && !_destroyed && gameObject.activeInHierarchy; } }
        // Like Unity, the first read of material gives this renderer its own copy.
        public Material material
        {
            get
            {
                if (!_instanced)
                {
                    _material = _material == null ? new Material() : new Material(_material) { name = _material.name + " (Instance)" };
                    _instanced = true;
                }
                return _material;
            }
            set { _material = value; _instanced = true; }
        }

        // Sends OnBecameVisible when isVisible turns true; run once a frame.
        internal static void CheckVisibility()
        {
            foreach (var r in EngineLoop.All<Renderer>())
            {
                bool visible = r.isVisible;
                if (visible == r._wasVisible) continue;
                r._wasVisible = visible;
                // Only OnBecameVisible is sent; a renderer turning invisible sends nothing here,
                // where Unity sends OnBecameInvisible.
                if (visible) EngineLoop.SendToObject(r.gameObject, "OnBecameVisible", null);
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        internal Vector3[] _positions = new Vector3[2];
        public int positionCount { get { return _positions.Length; } set { Array.Resize(ref _positions, value); } }
        public void SetPosition(int index, Vector3 position) { _positions[index] = position; }
        public Vector3 GetPosition(int index) { return _positions[index]; }
    }

    public class TrailRenderer : Renderer
    {
        [NonSerialized] internal int _clearCount;
        /// <summary>
        /// Only counts the call; Unity removes the trail's points.
        /// </summary>
        public void Clear() { _clearCount++; }
    }

    public class Material : Object
    {
        [NonSerialized] internal Dictionary<string, object> _properties = new Dictionary<string, object>();

        public Material() { }
        public Material(Material source)
        {
            name = source.name;
            _properties = new Dictionary<string, object>(source._properties);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetFloat(string name, float value) { _properties[name] = value; }
        public float GetFloat(string name) { return _properties.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public void SetColor(string name, Color value) { _properties[name] = value; }
        public Color GetColor(string name) { return _properties.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
    }

    public class Texture : Object
    {
        internal int _width, _height;
        public int width { get { return _width; } }
        public int height { get { return _height; } }
    }

    public class Texture2D : Texture
    {
        Texture2D() { }   // a scene script's blank texture asset
        public Texture2D(int width, int height) { _width = width; _height = height; }
    }

    public class Sprite : Object { }

    public class ParticleSystem : Component
    {
        internal bool _playOnAwake = true;
        [NonSerialized] internal bool _playing;

        public bool playOnAwake { get { return _playOnAwake; } set { _playOnAwake = value; } }
        /// <summary>
        /// Stays true until Stop; Unity's isPlaying also turns false once a non-looping system
        /// finishes.
        /// </summary>
        public bool isPlaying { get { return _playing; } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { _playing = true; if (withChildren) ForChildren(p => p.Play(false)); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { _playing = false; if (withChildren) ForChildren(p => p.Stop(false)); }
        void ForChildren(Action<ParticleSystem> action)
        {
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) action(p);
        }
        void OnEnable() { if (_playOnAwake) Play(false); }
        void OnDisable() { Stop(false); }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        /// <summary>
        /// Draws nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
