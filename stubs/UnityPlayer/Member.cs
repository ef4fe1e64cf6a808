// Stand-in for the Unity player: one step of a scene script's NAME.TYPE.PATH (field, property or list index, any access level).
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityPlayer
{
    sealed class Member
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        FieldInfo _field;
        PropertyInfo _property;
        int _index = -1;

        // The declared type of the member: what a value set on it is parsed as.
        public Type Type { get; private set; }

        public static Member Find(object holder, string name)
        {
            if (holder is IList list && int.TryParse(name, out int index))
            {
                Type element = list.GetType().IsArray ? list.GetType().GetElementType()
                    : list.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>))
                        .Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
                if (index < 0 || index >= list.Count)
                {
                    throw new SceneScriptException($"index {index} is out of range ({list.Count} items)");
                }
                return new Member { _index = index, Type = element };
            }
            for (Type type = holder.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null)
                {
                    return new Member { _field = field, Type = field.FieldType };
                }
                PropertyInfo property = type.GetProperties(All).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                if (property != null)
                {
                    return new Member { _property = property, Type = property.PropertyType };
                }
            }
            throw new SceneScriptException($"{holder.GetType().Name} has no field or property '{name}'");
        }

        public object Get(object holder)
        {
            if (_field != null)
            {
                return _field.GetValue(holder);
            }
            if (_property != null)
            {
                if (!_property.CanRead)
                {
                    throw new SceneScriptException($"{_property.Name} cannot be read");
                }
                return _property.GetValue(holder);
            }
            return ((IList)holder)[_index];
        }

        public void Set(object holder, object value)
        {
            if (_field != null)
            {
                _field.SetValue(holder, value);
            }
            else if (_property != null && _property.CanWrite)
            {
                _property.SetValue(holder, value);
            }
            else if (_property != null)
            {
                // A get-only auto-property keeps its value in a hidden field.
                FieldInfo backing = _property.DeclaringType.GetField($"<{_property.Name}>k__BackingField", All);
                if (backing == null)
                {
                    throw new SceneScriptException($"{_property.Name} is read-only");
                }
                backing.SetValue(holder, value);
            }
            else
            {
                ((IList)holder)[_index] = value;
            }
        }
    }
}
