// Stand-in for MiniJSON: Json.Deserialize hands on to System.Text.Json and gives dictionaries, lists and plain values.
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON
{
    /// <summary>
    /// Parses the whole text with System.Text.Json and walks the tree recursively, so nested
    /// objects and arrays become nested dictionaries and lists. A number that fits in a long stays
    /// integral, so 3 gives long and 3.5 gives double.
    /// </summary>
    public static class Json
    {
        // Objects become Dictionary<string, object>, arrays List<object>, integral numbers long,
        // other numbers double; text that is not JSON gives null.
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (var document = JsonDocument.Parse(json))
                    return Convert(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object Convert(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dictionary = new Dictionary<string, object>();
                    foreach (var property in element.EnumerateObject()) dictionary[property.Name] = Convert(property.Value);
                    return dictionary;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (var item in element.EnumerateArray()) list.Add(Convert(item));
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    long integral;
                    return element.TryGetInt64(out integral) ? integral : (object)element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
