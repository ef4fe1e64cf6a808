// Stand-in for the Unity engine: Animator (current state and parameters; a played state runs normalizedTime 0 to 1 in one second), AnimationCurve.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object { }

    public struct AnimatorStateInfo
    {
        internal int _nameHash, _fullPathHash;
        internal float _normalizedTime;
        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == _nameHash || h == _fullPathHash; }
        public int shortNameHash { get { return _nameHash; } }
        public int fullPathHash { get { return _fullPathHash; } }
        public float normalizedTime { get { return _normalizedTime; } }
        public float length { get { return 1f; } }
        public bool loop { get { return false; } }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        internal RuntimeAnimatorController _controller;
        internal float _speed = 1f;
        internal bool _applyRootMotion;
        [NonSerialized] internal int _stateHash, _fullPathHash;
        [NonSerialized] internal double _stateStart;
        [NonSerialized] internal Dictionary<int, object> _parameters = new Dictionary<int, object>();

        public RuntimeAnimatorController runtimeAnimatorController { get { return _controller; } set { _controller = value; } }
        public float speed { get { return _speed; } set { _speed = value; } }
        public bool applyRootMotion { get { return _applyRootMotion; } set { _applyRootMotion = value; } }

        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(name)) hash = (hash ^ b) * 16777619;
            int h = (int)hash;
            lock (_names) _names[h] = name;
            return h;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            _stateHash = stateNameHash;
            string name;
            lock (_names) _names.TryGetValue(stateNameHash, out name);
            _fullPathHash = name != null ? StringToHash("Base Layer." + name) : stateNameHash;
            _stateStart = Time._time - (float.IsInfinity(normalizedTime) ? 0f : normalizedTime);
        }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f) { Play(stateName, layer, normalizedTimeOffset); }
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f) { Play(stateHashName, layer, normalizedTimeOffset); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { _nameHash = _stateHash, _fullPathHash = _fullPathHash, _normalizedTime = (float)((Time._time - _stateStart) * _speed) };
        }
        public bool IsInTransition(int layerIndex) { return false; }
        public void Rebind() { _parameters.Clear(); }

        public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
        public void SetTrigger(int id) { _parameters[id] = true; }
        public void ResetTrigger(string name) { ResetTrigger(StringToHash(name)); }
        public void ResetTrigger(int id) { _parameters[id] = false; }
        public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
        public void SetBool(int id, bool value) { _parameters[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return _parameters.TryGetValue(id, out var v) && v is bool b && b; }
        public void SetFloat(string name, float value) { SetFloat(StringToHash(name), value); }
        public void SetFloat(int id, float value) { _parameters[id] = value; }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return _parameters.TryGetValue(id, out var v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
        public void SetInteger(int id, int value) { _parameters[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return _parameters.TryGetValue(id, out var v) && v is int i ? i : 0; }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] _keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
        public AnimationCurve() : this(new Keyframe[0]) { }

        public Keyframe[] keys
        {
            get { return (Keyframe[])_keys.Clone(); }
            set { _keys = (Keyframe[])value.Clone(); Array.Sort(_keys, (a, b) => a.time.CompareTo(b.time)); }
        }
        public int length { get { return _keys.Length; } }
        public Keyframe this[int index] { get { return _keys[index]; } }
        public int AddKey(float time, float value)
        {
            var list = new List<Keyframe>(_keys) { new Keyframe(time, value) };
            keys = list.ToArray();
            return Array.FindIndex(_keys, k => k.time == time);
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

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) { return Linear(timeStart, valueStart, timeEnd, valueEnd); }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return Linear(timeStart, value, timeEnd, value); }
    }
}
