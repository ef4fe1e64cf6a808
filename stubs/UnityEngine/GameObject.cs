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
        string _tag = "Untagged";
        int _layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            EngineLoop.Register(this);
            bool rect = Array.Exists(components, t => typeof(RectTransform).IsAssignableFrom(t));
            Attach(rect ? new RectTransform() : new Transform());
            foreach (var t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }
        internal GameObject(bool raw) { EngineLoop.Register(this); }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)_components[0]; } }
        public string tag { get { return _tag; } set { _tag = value; } }
        public int layer { get { return _layer; } set { _layer = value; } }
        public bool CompareTag(string tag) { return _tag == tag; }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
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
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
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
        public Component GetComponent(string type)
        {
            foreach (var c in _components)
                if (!c._destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { return Collect<Component>(type, false, false); }
        public T[] GetComponents<T>() { return Collect<T>(typeof(T), false, false); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type, bool includeInactive = false)
        {
            var all = Collect<Component>(type, true, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(typeof(T), true, includeInactive); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return Collect<Component>(type, true, includeInactive); }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            for (var t = transform; t != null; t = t._parent)
            {
                var c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            for (var t = transform; t != null; t = t._parent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
            return list.ToArray();
        }

        T[] Collect<T>(Type type, bool children, bool includeInactive)
        {
            var list = new List<T>();
            CollectInto(list, type, children, includeInactive);
            return list.ToArray();
        }
        void CollectInto<T>(List<T> list, Type type, bool children, bool includeInactive)
        {
            if (children && !includeInactive && !activeInHierarchy) return;
            foreach (var c in _components)
                if (!c._destroyed && type.IsInstanceOfType(c)) list.Add((T)(object)c);
            if (!children) return;
            foreach (var child in transform._children.ToArray())
                child.gameObject.CollectInto(list, type, true, includeInactive);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (var c in _components.ToArray()) EngineLoop.Send(c, methodName, value);
        }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            SendMessage(methodName, value, options);
            foreach (var child in transform._children.ToArray()) child.gameObject.BroadcastMessage(methodName, value, options);
        }

        public static GameObject Find(string name)
        {
            foreach (var go in EngineLoop.Objects())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            var all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (var go in EngineLoop.Objects())
                if (go.activeInHierarchy && go.CompareTag(tag)) list.Add(go);
            return list.ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
