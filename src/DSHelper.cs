using PixelCrushers.DialogueSystem;

namespace Welravia
{
    /// <summary>
    /// Dialogue System operations on whole quests.
    /// </summary>
    public static class DSHelper
    {
        /// <summary>
        /// Sets the quest and each of its entries (1 to its entry count) back to unassigned, so it
        /// can be played again from the start. Other fields, such as IsCompletedAtLeastOnce, stay.
        /// </summary>
        public static void ResetAllEventsInQuest(string questMainName)
        {
            var eventDetailInfo = new EventDetailInfo(questMainName);
            for (int i = 1; i <= eventDetailInfo.EntrySize; i++)
            {
                DialogueLua.SetQuestField(questMainName, "Entry " + i + " State", "unassigned");
            }

            QuestLog.SetQuestState(questMainName, QuestState.Unassigned);
        }
    }
}
