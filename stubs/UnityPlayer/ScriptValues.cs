// Stand-in for the Unity player: splits scene script lines, parses VALUEs by the target's type and formats printed values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace UnityPlayer
{
    static class ScriptValues
    {
        // Words of a line; "quoted text" and [bracketed lists] stay one word; `#` starts a comment.
        public static List<string> Split(string line)
        {
            List<string> words = new List<string>();
            StringBuilder word = new StringBuilder();
            int depth = 0;
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    word.Append(c);
                    if (c == '\\' && i + 1 < line.Length)
                    {
                        word.Append(line[++i]);
                    }
                    quoted = c != '"';
                    continue;
                }
                if (char.IsWhiteSpace(c) && depth == 0)
                {
                    if (word.Length > 0)
                    {
                        words.Add(word.ToString());
                        word.Clear();
                    }
                    continue;
                }
                if (c == '#' && depth == 0 && word.Length == 0)
                {
                    break;
                }
                quoted = c == '"';
                depth += c == '[' ? 1 : c == ']' ? -1 : 0;
                word.Append(c);
            }
            if (quoted || depth != 0)
            {
                throw new SceneScriptException("unclosed quote or bracket");
            }
            if (word.Length > 0)
            {
                words.Add(word.ToString());
            }
            return words;
        }

        public static string Unquote(string text)
        {
            if (text.Length < 2 || text[0] != '"' || text[text.Length - 1] != '"')
            {
                return text;
            }
            StringBuilder result = new StringBuilder();
            for (int i = 1; i < text.Length - 1; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length - 1)
                {
                    c = text[++i];
                    c = c == 'n' ? '\n' : c == 't' ? '\t' : c;
                }
                result.Append(c);
            }
            return result.ToString();
        }

        public static object Parse(string text, Type type)
        {
            try
            {
                return ParseAs(text, type);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException)
            {
                throw new SceneScriptException($"bad value '{text}' for {type.Name}");
            }
        }

        static object ParseAs(string text, Type type)
        {
            if (text == "null")
            {
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null ? null : throw new FormatException();
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (text.StartsWith("@"))
            {
                return Reference(text.Substring(1), type);
            }
            if (text.StartsWith("["))
            {
                return Collection(text, type);
            }
            if (type == typeof(string))
            {
                return Unquote(text);
            }
            if (text.StartsWith("\"") && typeof(UnityEngine.Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                // "name" for an asset (sprite, clip...): a blank one of that name, as the editor would reference.
                UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
                asset.name = Unquote(text);
                return asset;
            }
            if (text == "new" && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                return Activator.CreateInstance(type, true);   // a serializable class's default, as an inspector list entry
            }
            if (type == typeof(object))
            {
                return text.StartsWith("\"") ? Unquote(text) : text == "true" || text == "false" ? text == "true"
                    : int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i
                    : float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : (object)text;
            }
            if (type == typeof(bool))
            {
                return text == "true" ? true : text == "false" ? false : throw new FormatException();
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text.Replace('|', ','));
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            if (type == typeof(LayerMask))
            {
                return (LayerMask)int.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(Quaternion))
            {
                float[] e = text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return e.Length == 3 ? Quaternion.Euler(e[0], e[1], e[2]) : throw new FormatException();
            }
            FieldInfo[] fields = VectorFields(type);
            string[] parts = text.Split(',');
            if (fields == null || parts.Length < 2 || parts.Length > fields.Length)
            {
                throw new FormatException();
            }
            object value = Activator.CreateInstance(type);
            if (type == typeof(Color))
            {
                fields[3].SetValue(value, 1f);
            }
            for (int i = 0; i < parts.Length; i++)
            {
                fields[i].SetValue(value, Convert.ChangeType(parts[i], fields[i].FieldType, CultureInfo.InvariantCulture));
            }
            return value;
        }

        // x,y[,z[,w]] of a vector, r,g,b,a of a colour, or time,value of a curve key; null for other types.
        static FieldInfo[] VectorFields(Type type)
        {
            if (!type.IsValueType)
            {
                return null;
            }
            string[] names = type == typeof(Color) ? new[] { "r", "g", "b", "a" } : type == typeof(Keyframe) ? new[] { "time", "value" } : new[] { "x", "y", "z", "w" };
            FieldInfo[] fields = names.Select(n => type.GetField(n, BindingFlags.Instance | BindingFlags.Public)).TakeWhile(f => f != null).ToArray();
            return fields.Length >= 2 && fields.Length == type.GetFields(BindingFlags.Instance | BindingFlags.Public).Length ? fields : null;
        }

        // @OBJ: the object, its Transform, or its component of `type`; @OBJ.TYPE: that component; @OBJ.TYPE.METHOD: that method as a delegate (an event listener).
        static object Reference(string text, Type type)
        {
            string[] parts = text.Split('.');
            if (parts.Length == 3 && typeof(Delegate).IsAssignableFrom(type))
            {
                object target = SceneScript.Root(SceneScript.FindObject(parts[0]), parts[1]);
                foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.Name == parts[2] && Delegate.CreateDelegate(type, target, method, false) is Delegate call)
                    {
                        return call;
                    }
                }
                throw new FormatException();
            }
            if (parts.Length > 2)
            {
                throw new FormatException();
            }
            GameObject go = SceneScript.FindObject(parts[0]);
            object value = parts.Length == 2 ? SceneScript.Root(go, parts[1])
                : type.IsInstanceOfType(go) ? go
                : type.IsInstanceOfType(go.transform) ? go.transform
                : go.GetComponent(type);
            return type.IsInstanceOfType(value) ? value : throw new SceneScriptException($"@{text} is not a {type.Name}");
        }

        static object Collection(string text, Type type)
        {
            if (!text.EndsWith("]"))
            {
                throw new FormatException();
            }
            Type element = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericArguments().Length == 1 ? type.GetGenericArguments()[0] : null;
            Type listType = element == null || type.IsArray ? null : typeof(List<>).MakeGenericType(element);
            if (element == null || listType != null && !type.IsAssignableFrom(listType))
            {
                throw new FormatException();
            }
            List<string> words = Split(text.Substring(1, text.Length - 2));
            IList items = type.IsArray ? Array.CreateInstance(element, words.Count) : (IList)Activator.CreateInstance(listType);
            for (int i = 0; i < words.Count; i++)
            {
                object item = Parse(words[i], element);
                if (type.IsArray)
                {
                    items[i] = item;
                }
                else
                {
                    items.Add(item);
                }
            }
            return items;
        }

        // Null, or a Unity object that has been destroyed.
        public static bool IsNull(object value)
        {
            return value == null || value is UnityEngine.Object o && o == null;
        }

        public static string Format(object value)
        {
            if (IsNull(value))
            {
                return "null";
            }
            switch (value)
            {
                case UnityEngine.Object o:
                    return o.name;
                case string s:
                    return s;
                case bool b:
                    return b ? "true" : "false";
                case float f:
                    return Format((double)f);
                case double d:
                    d = Math.Round(d, 4);   // 4 decimals: hides float noise such as 90.00001
                    return (d == 0 ? 0 : d).ToString(CultureInfo.InvariantCulture);
                case Enum e:
                    return e.ToString().Replace(", ", "|");
                case Quaternion q:
                    return Format(q.eulerAngles);
                case LayerMask m:
                    return ((int)m).ToString(CultureInfo.InvariantCulture);
                case IEnumerable items:
                    List<string> texts = items.Cast<object>().Select(Format).ToList();
                    return texts.Count == 0 ? "[0]" : $"[{texts.Count}] {string.Join(", ", texts)}";
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            {
                return $"{Format(type.GetProperty("Key").GetValue(value))}: {Format(type.GetProperty("Value").GetValue(value))}";
            }
            FieldInfo[] fields = VectorFields(type);
            if (fields != null)
            {
                return string.Join(",", fields.Select(f => Format(f.GetValue(value))));
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
