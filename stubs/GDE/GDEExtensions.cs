// Stand-in for the Game Data Editor runtime, written from this project's calls.
namespace GameDataEditor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>The helpers the generated data classes call.</summary>
    public static class GDEExtensions
    {
        /// <summary>The schema of a generated class: its name without "GDE" and "Data" (GDEGame_BGMData -> Game_BGM).</summary>
        public static string SchemaName(this IGDEData data)
        {
            var name = data.GetType().Name;
            if (name.StartsWith("GDE", StringComparison.Ordinal)) name = name.Substring(3);
            if (name.EndsWith("Data", StringComparison.Ordinal)) name = name.Substring(0, name.Length - 4);
            return name;
        }

        public static void Merge(this Dictionary<string, object> dict, bool overwriteExisting, Dictionary<string, object> other)
        {
            foreach (var pair in other)
                if (overwriteExisting || !dict.ContainsKey(pair.Key)) dict[pair.Key] = pair.Value;
        }

        public static Dictionary<string, object> ToGDEDict(this string value, string key)
        {
            return new Dictionary<string, object> { { key, value } };
        }

        public static Dictionary<string, object> ToGDEDict(this int value, string key)
        {
            return new Dictionary<string, object> { { key, value } };
        }

        public static Dictionary<string, object> ToGDEDict(this float value, string key)
        {
            return new Dictionary<string, object> { { key, value } };
        }

        /// <summary>False (and null) when the dictionary is null or lacks the key.</summary>
        public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value)
        {
            object item;
            value = null;
            if (dict == null || !dict.TryGetValue(key, out item)) return false;
            value = item == null ? null : Convert.ToString(item, CultureInfo.InvariantCulture);
            return true;
        }

        public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value)
        {
            object item;
            value = 0;
            if (dict == null || !dict.TryGetValue(key, out item) || !(item is IConvertible) || item is string) return false;
            value = Convert.ToInt32(item, CultureInfo.InvariantCulture);
            return true;
        }

        public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value)
        {
            object item;
            value = 0f;
            if (dict == null || !dict.TryGetValue(key, out item) || !(item is IConvertible) || item is string) return false;
            value = Convert.ToSingle(item, CultureInfo.InvariantCulture);
            return true;
        }
    }
}
