// Stand-in for the Unity engine: GameObject, its activation and its component list.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> _components = new List<Component>();
        [NonSerialized] internal bool _activeSelf = true;
        [NonSerialized] internal bool _keep;
        [NonSerialized] internal bool _asset;
        int _layer;

        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.Register(this);
            Attach(new Transform());
        }
        internal GameObject(bool raw) { EngineLoop.Register(this); }

        public Transform transform { get { return (Transform)_components[0]; } }
        public int layer { get { return _layer; } set { _layer = value; } }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                // A destroyed object gives false here, unlike Unity, which throws a
                // MissingReferenceException when a destroyed GameObject is read.
                if (_destroyed || _asset || !_activeSelf) return false;
                var parent = transform._parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }
        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            _activeSelf = value;
            EngineLoop.RefreshHierarchy(this);
        }

        internal void Attach(Component c)
        {
            c._gameObject = this;
            if (c is Transform) _components.Insert(0, c); else _components.Add(c);
            EngineLoop.Register(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type.IsInstanceOfType(transform)) return transform;
                var rect = new RectTransform();
                transform.MoveStateTo(rect);
                return rect;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Cloner.FillDefaults(c, 0);
            Attach(c);
            EngineLoop.Send(c, "Reset", null);
            EngineLoop.Refresh(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in _components)
                if (!c._destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type, bool includeInactive = false)
        {
            var all = Collect<Component>(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(typeof(T), includeInactive); }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            // Inactive parents are searched too, while Unity's GetComponentInParent without
            // includeInactive returns only components on active objects.
            for (var t = transform; t != null; t = t._parent)
            {
                var c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // The components of the type on this object and its children, depth first.
        T[] Collect<T>(Type type, bool includeInactive)
        {
            var list = new List<T>();
            CollectInto(list, type, includeInactive);
            return list.ToArray();
        }
        void CollectInto<T>(List<T> list, Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in _components)
                if (!c._destroyed && type.IsInstanceOfType(c)) list.Add((T)(object)c);
            foreach (var child in transform._children.ToArray())
                child.gameObject.CollectInto(list, type, includeInactive);
        }

        /// <summary>
        /// The name is matched whole, so a name containing '/' never matches a child here, while
        /// Unity treats '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in EngineLoop.Objects())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }
    }
}
