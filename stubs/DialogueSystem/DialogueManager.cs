// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// Holds the loaded database. The host hands it over with <see cref="Initialize"/>, which also
    /// seeds the Lua state from it (calling it again resets the Lua state to the database).
    /// </summary>
    public static class DialogueManager
    {
        public static DialogueDatabase MasterDatabase { get; private set; }

        public static void Initialize(DialogueDatabase database)
        {
            MasterDatabase = database;
            DialogueLua.Seed(database);
        }
    }
}
