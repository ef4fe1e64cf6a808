// Stand-in for the Facebook SDK for Unity: reading typed values out of result dictionaries.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class Utilities
    {
        // False, with the default value, when the key is missing or holds another type.
        public static bool TryGetValue<T>(IDictionary<string, object> dictionary, string key, out T value)
        {
            object found;
            if (dictionary.TryGetValue(key, out found) && found is T)
            {
                value = (T)found;
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
