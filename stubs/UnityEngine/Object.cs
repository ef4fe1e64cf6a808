// Stand-in for the Unity engine: UnityEngine.Object, the base of engine objects (null once destroyed, Destroy, Instantiate, Find).
using System;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool _destroyed;
        [NonSerialized] internal string _name = "";

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return _name; }
        internal virtual void SetName(string value) { _name = value; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return other is Object ? ReferenceEquals(this, other) : other == null && !Alive(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal static bool Alive(Object o) { return (object)o != null && !o._destroyed; }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool aAlive = Alive(a), bAlive = Alive(b);
            if (!aAlive || !bAlive) return aAlive == bAlive;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (Alive(obj)) EngineLoop.ScheduleDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target is Component c ? c.gameObject : target as GameObject;
            // A child object marks its root as kept here, while Unity's DontDestroyOnLoad only
            // works for root objects and warns for others.
            if (go != null) go.transform.root.gameObject._keep = true;
        }

        // A deep copy of the object (with a GameObject's whole hierarchy); see Cloner.
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Cloner.Clone(original, position, rotation); }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in EngineLoop.Objects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (var c in go._components)
                    if (Alive(c) && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }
    }
}
