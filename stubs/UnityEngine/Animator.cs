// Stand-in for the Unity engine: Animator (current state and parameters; a played state runs normalizedTime 0 to 1 in one second), AnimationCurve.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal int _nameHash;
        internal float _normalizedTime;
        public bool IsName(string name) { return Animator.StringToHash(name) == _nameHash; }
        public int shortNameHash { get { return _nameHash; } }
        public float normalizedTime { get { return _normalizedTime; } }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] internal int _stateHash;
        [NonSerialized] internal double _stateStart;
        [NonSerialized] internal Dictionary<int, bool> _parameters = new Dictionary<int, bool>();

        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(name)) hash = (hash ^ b) * 16777619;
            return (int)hash;
        }

        public void Play(int stateNameHash)
        {
            _stateHash = stateNameHash;
            _stateStart = Time._time;
        }
        /// <summary>
        /// layerIndex is ignored here, while Unity keeps a separate current state for each layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { _nameHash = _stateHash, _normalizedTime = (float)(Time._time - _stateStart) };
        }

        /// <summary>
        /// Any id is stored because no controller is checked, while Unity warns about a parameter
        /// its controller lacks and does not keep it.
        /// </summary>
        public void SetBool(int id, bool value) { _parameters[id] = value; }
        public bool GetBool(string name) { return _parameters.TryGetValue(StringToHash(name), out var v) && v; }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value;
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] _keys = new Keyframe[0];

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
