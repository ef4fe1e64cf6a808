// Stand-in for the Unity engine: the serializer's part in Instantiate (deep copy of a hierarchy) and in new components (empty serializable fields).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        const int MaxDepth = 7;
        static readonly Assembly _engine = typeof(Object).Assembly;

        // Copies a GameObject's whole hierarchy (for a component, its GameObject's) with every component. Fields are copied as the
        // serializer would, and references to objects inside the copied hierarchy point at their copies; the rest stay as they were.
        // The copy sits at the scene root, at the original's world position unless one is given, and wakes at once (unless loading).
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var rootGo = original as GameObject ?? ((Component)original).gameObject;
            var root = CopyObject(rootGo, map);
            foreach (var pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component) { CopyFields(pair.Key, pair.Value, map, 0); FillDefaults(pair.Value, 0); }
            root.name = rootGo.name + "(Clone)";
            if (rootGo._asset) root._activeSelf = true;
            root.transform._localPosition = position ?? rootGo.transform.position;
            root.transform._localRotation = rotation ?? rootGo.transform.rotation;
            EngineLoop.RefreshHierarchy(root);
            return (Object)map[original];
        }

        // Makes the copy's objects and components without waking them.
        static GameObject CopyObject(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(true) { name = source.name, layer = source.layer };
            copy._activeSelf = source._activeSelf;
            map[source] = copy;
            foreach (var c in source._components)
            {
                if (c._destroyed) continue;
                var cc = (Component)New(c.GetType());
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (var child in source.transform._children)
            {
                var childCopy = CopyObject(child.gameObject, map).transform;
                childCopy._parent = copy.transform;
                copy.transform._children.Add(childCopy);
            }
            return copy;
        }

        static object New(Type type)
        {
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
        }

        // Fields that Unity's serializer keeps: public or [SerializeField] ones of game types; every field of the engine's own types not marked [NonSerialized].
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (t.Assembly == _engine || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
                }
        }

        static void CopyFields(object source, object target, Dictionary<object, object> map, int depth)
        {
            foreach (var f in SerializedFields(source.GetType()))
                if (TryCopy(f.GetValue(source), f.FieldType, map, depth, out var value)) f.SetValue(target, value);
        }

        static bool TryCopy(object value, Type type, Dictionary<object, object> map, int depth, out object copy)
        {
            copy = value;
            if (value == null) return !type.IsValueType;
            if (value is Object uo) { if (map.TryGetValue(uo, out var mapped)) copy = mapped; return true; }
            var vt = value.GetType();
            if (vt.IsValueType || value is string) return true;
            if (depth >= MaxDepth) return false;
            if (value is Array array)
            {
                var elem = vt.GetElementType();
                var result = Array.CreateInstance(elem, array.Length);
                for (int i = 0; i < array.Length; i++)
                    if (TryCopy(array.GetValue(i), elem, map, depth + 1, out var item)) result.SetValue(item, i);
                copy = result;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var elem = vt.GetGenericArguments()[0];
                var result = (IList)Activator.CreateInstance(vt);
                foreach (var e in (IList)value)
                    result.Add(TryCopy(e, elem, map, depth + 1, out var item) ? item : null);
                copy = result;
                return true;
            }
            if (value is UnityEventBase) { copy = New(vt); return true; }
            if (!vt.IsDefined(typeof(SerializableAttribute), false) || vt.IsAbstract) return false;
            copy = New(vt);
            CopyFields(value, copy, map, depth + 1);
            return true;
        }

        // Like the serializer, gives null serializable-class, array and list fields of game types a new empty value.
        internal static void FillDefaults(object target, int depth)
        {
            if (depth >= MaxDepth) return;
            foreach (var f in SerializedFields(target.GetType()))
            {
                if (f.DeclaringType.Assembly == _engine || f.GetValue(target) != null) continue;
                var ft = f.FieldType;
                object value = null;
                if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
                else if (ft.IsClass && !ft.IsAbstract && ft.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(ft) && ft != typeof(string))
                {
                    value = New(ft);
                    FillDefaults(value, depth + 1);
                }
                if (value != null) f.SetValue(target, value);
            }
        }
    }
}
