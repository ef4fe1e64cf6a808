// Stand-in for the Unity engine: Component and Behaviour, the parts attached to a GameObject.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject _gameObject;
        [NonSerialized] internal bool _awoken, _enabledCalled, _started;

        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject.transform; } }
        internal override string GetName() { return _gameObject != null ? _gameObject.name : _name; }
        internal override void SetName(string value) { if (_gameObject != null) _gameObject.name = value; else _name = value; }
        internal virtual bool EnabledForMessages { get { return true; } }

        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return _gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (_gameObject != null) EngineLoop.Refresh(this);
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && _gameObject.activeInHierarchy; } }
        internal override bool EnabledForMessages { get { return _enabled; } }
    }
}
