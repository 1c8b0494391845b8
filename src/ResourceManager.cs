using System.Collections.Generic;
using UnityEngine;
using PixelCrushers.DialogueSystem;
using GameDataEditor;

namespace Welravia
{
    /// <summary>
    /// Resource loading with a small cache, and the language of the game's texts.
    /// </summary>
    public static class ResourceManager
    {
        /// <summary>
        /// How long a loaded resource stays in the cache: None keeps nothing, All keeps it for the
        /// rest of the run.
        /// </summary>
        public enum CacheLifeTime
        {
            None,
            All
        }

        /// <summary>
        /// Texts missing in the current language fall back to this one.
        /// </summary>
        private const string DEFAULT_LANGUAGE = "en";

        private static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();

        public static void SetLanguage()
        {
            // The system language decides the language of the game's texts.
            var language = GetSystemLanguageCode();
            Localization.Language = language;
            Debug.Log("Language : " + language);
        }

        private static string GetSystemLanguageCode()
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean: return "ko";
                case SystemLanguage.Japanese: return "ja";
                case SystemLanguage.ChineseSimplified: return "zhchs";
                case SystemLanguage.ChineseTraditional: return "zhcht";
                default: return DEFAULT_LANGUAGE;
            }
        }

        /// <summary>
        /// Loads folder + name through Resources ("Prefabs/Characters/Parents/" and "Player" give
        /// "Prefabs/Characters/Parents/Player"). Null when there is no such resource.
        /// </summary>
        public static T Load<T>(string folder, string name, CacheLifeTime lifeTime) where T : Object
        {
            var path = folder + name;

            Object cached;
            if (_cache.TryGetValue(path, out cached) && cached is T)
            {
                return (T)cached;
            }

            var resource = Resources.Load<T>(path);
            if (resource != null && lifeTime == CacheLifeTime.All)
            {
                _cache[path] = resource;
            }

            return resource;
        }

        /// <summary>
        /// The text of a Game_LocalizedText item, read from the field named after the current
        /// language (Localization.Language), else from the default language's field. Empty when
        /// the item has neither.
        /// </summary>
        public static string GetLocalizedText(string key)
        {
            Dictionary<string, object> data;
            GDEDataManager.Get(key, out data);

            string text;
            if (data.TryGetString(Localization.Language, out text) || data.TryGetString(DEFAULT_LANGUAGE, out text))
            {
                return text;
            }

            Debug.LogWarning("No localized text. key : " + key);
            return string.Empty;
        }
    }
}
