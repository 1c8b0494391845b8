using PixelCrushers.DialogueSystem;

namespace Welravia
{
    /// <summary>
    /// Checks on hidden (IAP) quests read from the dialogue Lua state.
    /// </summary>
    public static class JHTools
    {
        /// <summary>
        /// A hidden quest is running while "CurIAPQuestEventMainName" names one.
        /// </summary>
        public static bool IsOnIAPQuestEvent()
        {
            return !MMTools.IsNullOrEmptyOrNil(DialogueLua.GetVariable("CurIAPQuestEventMainName").AsString);
        }

        public static bool IsExperimentJournal(string questMainName)
        {
            return DialogueLua.GetQuestField(questMainName, "IsExperimentJournal").AsBool;
        }
    }
}
