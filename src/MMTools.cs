using System;
using UnityEngine;
using PixelCrushers.DialogueSystem;
using GameDataEditor;

namespace Welravia
{
    /// <summary>
    /// General game utilities.
    /// </summary>
    public static class MMTools
    {
        /// <summary>
        /// The application version seen at the last start is kept under this key.
        /// </summary>
        private const string VERSION_KEY = "Key_AppVersion";

        /// <summary>
        /// The text must name a member of T exactly, or this throws.
        /// </summary>
        public static T ConvertStringToEnum<T>(string s) where T : struct
        {
            return (T)Enum.Parse(typeof(T), s);
        }

        /// <summary>
        /// Time left until waitMinutes have passed since last; zero or less once they have.
        /// </summary>
        public static TimeSpan GetTimeRemainingTimespan(DateTime last, int waitMinutes)
        {
            // DateTime.MinValue stands for "never"; adding to it directly is fine, but the sum is
            // always in the past.
            return last.AddMinutes(waitMinutes) - DateTime.Now;
        }

        /// <summary>
        /// Lua gives "nil" for a value that is not set, so that counts as empty too.
        /// </summary>
        public static bool IsNullOrEmptyOrNil(string s)
        {
            return string.IsNullOrEmpty(s) || s == "nil";
        }

        /// <summary>
        /// True once an ending has been reached: the save data's ending count is above zero.
        /// </summary>
        public static bool DidSeeFirstEnding()
        {
            var saveData = new GDEGame_SaveDataData(GDEItemKeys.Game_SaveData_SaveData);
            return saveData.endingCount > 0;
        }

        public static bool DidNotSeeFirstEnding()
        {
            return !DidSeeFirstEnding();
        }

        /// <summary>
        /// A main-story quest is under way: the last saved quest is active.
        /// </summary>
        public static bool IsOnQuest()
        {
            var lastSavedQuestMainName = DialogueLua.GetVariable("LastSavedQuestMainName").AsString;
            return !IsNullOrEmptyOrNil(lastSavedQuestMainName)
                && QuestLog.GetQuestState(lastSavedQuestMainName) == QuestState.Active;
        }

        /// <summary>
        /// Records the running application version when it differs from the one seen at the last
        /// start.
        /// </summary>
        public static void CheckAndUpdateVersion()
        {
            var savedVersion = PlayerPrefs.GetString(VERSION_KEY, string.Empty);
            if (savedVersion != Application.version)
            {
                Debug.LogFormat("Version updated. {0} -> {1}", savedVersion, Application.version);
                PlayerPrefs.SetString(VERSION_KEY, Application.version);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// The player's view in the loaded level; null when there is none.
        /// </summary>
        public static BasePlayerView Player
        {
            get { return UnityEngine.Object.FindObjectOfType<BasePlayerView>(); }
        }

        /// <summary>
        /// A level object, found under the current level's Field object in the group named after
        /// its type: Field/Item/FieldAds, Field/Position/&lt;name&gt;. Inactive objects are found too.
        /// Null when there is no level or no such object.
        /// </summary>
        public static GameObject GetObject(ObjectType type, string name)
        {
            var levelScene = UnityEngine.Object.FindObjectOfType<LevelScene>();
            if (levelScene == null || levelScene.levelField == null)
            {
                return null;
            }

            var found = levelScene.levelField.transform.Find(type + "/" + name);
            return found != null ? found.gameObject : null;
        }
    }
}
