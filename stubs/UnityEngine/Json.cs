// Stand-in for the Unity engine: fills an object's serialized fields from JSON like JsonUtility does (for Resources.Load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Json
    {
        internal static void Overwrite(string json, object target)
        {
            using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                Fill(doc.RootElement, target);
        }

        static void Fill(JsonElement element, object target)
        {
            if (element.ValueKind != JsonValueKind.Object) return;
            foreach (var f in Cloner.SerializedFields(target.GetType()))
                if (element.TryGetProperty(f.Name, out var value)) f.SetValue(target, Read(value, f.FieldType, f.GetValue(target)));
        }

        // Enums take names or numbers; a string for an engine object is a Resources path.
        static object Read(JsonElement e, Type type, object existing)
        {
            if (e.ValueKind == JsonValueKind.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (type == typeof(bool)) return e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0;
            if (type.IsEnum)
                return e.ValueKind == JsonValueKind.String ? Enum.Parse(type, e.GetString(), true) : Enum.ToObject(type, e.GetInt64());
            if (type.IsPrimitive || type == typeof(decimal))
            {
                double d = e.ValueKind == JsonValueKind.String ? double.Parse(e.GetString(), CultureInfo.InvariantCulture) : e.GetDouble();
                return Convert.ChangeType(d, type, CultureInfo.InvariantCulture);
            }
            if (typeof(Object).IsAssignableFrom(type))
                return e.ValueKind == JsonValueKind.String ? Resources.Load(e.GetString(), type) : existing;
            if (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var elem = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elem));
                if (e.ValueKind == JsonValueKind.Array)
                    foreach (var item in e.EnumerateArray()) list.Add(Read(item, elem, null));
                if (!type.IsArray) return list;
                var array = Array.CreateInstance(elem, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            var target = existing ?? Activator.CreateInstance(type, true);
            Cloner.FillDefaults(target, 0);
            Fill(e, target);
            return target;
        }
    }
}
