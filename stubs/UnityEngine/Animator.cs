// Stand-in for the Unity engine: Animator (current state and parameters; a played state runs normalizedTime 0 to 1 in one second), AnimationCurve.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal int _nameHash, _fullPathHash;
        internal float _normalizedTime;
        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == _nameHash || h == _fullPathHash; }
        public int shortNameHash { get { return _nameHash; } }
        public float normalizedTime { get { return _normalizedTime; } }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        [NonSerialized] internal int _stateHash, _fullPathHash;
        [NonSerialized] internal double _stateStart;
        [NonSerialized] internal Dictionary<int, bool> _parameters = new Dictionary<int, bool>();

        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(name)) hash = (hash ^ b) * 16777619;
            int h = (int)hash;
            lock (_names) _names[h] = name;
            return h;
        }

        // normalizedTime, when given, is where in the one-second state to start.
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            _stateHash = stateNameHash;
            string name;
            lock (_names) _names.TryGetValue(stateNameHash, out name);
            _fullPathHash = name != null ? StringToHash("Base Layer." + name) : stateNameHash;
            _stateStart = Time._time - (float.IsInfinity(normalizedTime) ? 0f : normalizedTime);
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { _nameHash = _stateHash, _fullPathHash = _fullPathHash, _normalizedTime = (float)(Time._time - _stateStart) };
        }

        public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
        public void SetBool(int id, bool value) { _parameters[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return _parameters.TryGetValue(id, out var v) && v; }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] _keys;

        public AnimationCurve() : this(new Keyframe[0]) { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }

        public Keyframe[] keys
        {
            get { return (Keyframe[])_keys.Clone(); }
            set { _keys = (Keyframe[])value.Clone(); Array.Sort(_keys, (a, b) => a.time.CompareTo(b.time)); }
        }

        // Linear between keys, flat beyond the ends.
        public float Evaluate(float time)
        {
            if (_keys.Length == 0) return 0f;
            if (time <= _keys[0].time) return _keys[0].value;
            for (int i = 1; i < _keys.Length; i++)
                if (time <= _keys[i].time)
                {
                    Keyframe a = _keys[i - 1], b = _keys[i];
                    float span = b.time - a.time;
                    return span <= 0f ? b.value : a.value + (b.value - a.value) * ((time - a.time) / span);
                }
            return _keys[_keys.Length - 1].value;
        }
    }
}
