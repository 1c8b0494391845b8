using PixelCrushers.DialogueSystem;

namespace Welravia
{
    /// <summary>
    /// One event record of the dialogue database (its name contains Quest, LevelChange, Minigame
    /// or Direction): the quest it is and how many entries it has. Entries are numbered from 1.
    /// </summary>
    public class EventDetailInfo
    {
        public string MainName { get; private set; }

        public int EntrySize { get; private set; }

        /// <summary>
        /// Event records are quest records, so the record name is the quest main name. The entry
        /// count comes from the quest's "Entry Count" field; a missing or non-numeric one gives 0.
        /// </summary>
        public EventDetailInfo(string eventItemName)
        {
            MainName = eventItemName;

            int entrySize;
            int.TryParse(DialogueLua.GetQuestField(eventItemName, "Entry Count").AsString, out entrySize);
            EntrySize = entrySize;
        }
    }
}
