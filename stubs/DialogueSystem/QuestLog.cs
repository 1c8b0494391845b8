// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    public enum QuestState { Unassigned, Active, Success }

    /// <summary>
    /// Quest states, kept as text in the quest's "State" field ("unassigned", "active",
    /// "success"); a quest without a state is unassigned.
    /// </summary>
    public static class QuestLog
    {
        public static QuestState GetQuestState(string questName)
        {
            switch (DialogueLua.GetQuestField(questName, "State").AsString)
            {
                case "active": return QuestState.Active;
                case "success": return QuestState.Success;
                default: return QuestState.Unassigned;
            }
        }

        public static void SetQuestState(string questName, QuestState state)
        {
            DialogueLua.SetQuestField(questName, "State", state.ToString().ToLowerInvariant());
        }

        public static bool IsQuestUnassigned(string questName)
        {
            return GetQuestState(questName) == QuestState.Unassigned;
        }
    }
}
