// Stand-in for UnityEngine (PlayerPrefs), written from this project's calls.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Typed key/value settings, kept in memory for the life of the process. As in the engine, a
    /// key holds one type: reading it as another type gives the default.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) =>
            values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void DeleteKey(string key) => values.Remove(key);

        public static void DeleteAll() => values.Clear();

        /// <summary>Values already live in memory for the whole process; there is no file to write.</summary>
        public static void Save()
        {
        }
    }
}
