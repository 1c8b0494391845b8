// Stand-in for the Game Data Editor runtime, written from this project's calls.
namespace GameDataEditor
{
    using System.Collections.Generic;
    using GameDataEditor.MiniJSON;
    using UnityEngine;

    /// <summary>
    /// The game data: items read from the data file (a JSON object of item key -> field
    /// dictionary, each with its "_gdeSchema"), and saved overrides per (item key, field) kept in
    /// PlayerPrefs under "key_field".
    /// </summary>
    public static class GDEDataManager
    {
        static Dictionary<string, object> loadedItems = new Dictionary<string, object>();
        static readonly Dictionary<string, HashSet<string>> itemsBySchema = new Dictionary<string, HashSet<string>>();

        /// <summary>
        /// Loads the data file from Resources (path without extension). The stand-in reads a
        /// plain file; encrypted files are not read here. False when the file is missing or is
        /// not a JSON object.
        /// </summary>
        public static bool Init(string dataFilePath, bool encrypted)
        {
            var file = Resources.Load<TextAsset>(dataFilePath);
            if (file == null) return false;
            var items = Json.Deserialize(file.text) as Dictionary<string, object>;
            if (items == null) return false;
            loadedItems = items;
            itemsBySchema.Clear();
            return true;
        }

        /// <summary>The item's dictionary from the data file; null (and false) for an unknown key.</summary>
        public static bool Get(string key, out Dictionary<string, object> data)
        {
            object item;
            loadedItems.TryGetValue(key, out item);
            data = item as Dictionary<string, object>;
            return data != null;
        }

        /// <summary>Records the item under its schema.</summary>
        public static void RegisterItem(string schema, string key)
        {
            HashSet<string> keys;
            if (!itemsBySchema.TryGetValue(schema, out keys)) itemsBySchema[schema] = keys = new HashSet<string>();
            keys.Add(key);
        }

        public static string GetString(string key, string field, string defaultValue)
        {
            var name = SavedName(key, field);
            return PlayerPrefs.HasKey(name) ? PlayerPrefs.GetString(name) : defaultValue;
        }

        public static void SetString(string key, string field, string value)
        {
            PlayerPrefs.SetString(SavedName(key, field), value);
        }

        public static int GetInt(string key, string field, int defaultValue)
        {
            var name = SavedName(key, field);
            return PlayerPrefs.HasKey(name) ? PlayerPrefs.GetInt(name) : defaultValue;
        }

        public static void SetInt(string key, string field, int value)
        {
            PlayerPrefs.SetInt(SavedName(key, field), value);
        }

        public static float GetFloat(string key, string field, float defaultValue)
        {
            var name = SavedName(key, field);
            return PlayerPrefs.HasKey(name) ? PlayerPrefs.GetFloat(name) : defaultValue;
        }

        public static void SetFloat(string key, string field, float value)
        {
            PlayerPrefs.SetFloat(SavedName(key, field), value);
        }

        /// <summary>Drops the saved override, so the data file's value counts again.</summary>
        public static void ResetToDefault(string key, string field)
        {
            PlayerPrefs.DeleteKey(SavedName(key, field));
        }

        /// <summary>Writes the saved overrides now.</summary>
        public static void Save()
        {
            PlayerPrefs.Save();
        }

        static string SavedName(string key, string field)
        {
            return key + "_" + field;
        }
    }
}
