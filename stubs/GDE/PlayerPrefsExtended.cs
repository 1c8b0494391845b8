// Stand-in for the Game Data Editor runtime, written from this project's calls.
namespace GameDataEditor
{
    /// <summary>
    /// GDE's name for the store behind saved overrides; the project only aliases it, and the
    /// saved overrides go to UnityEngine.PlayerPrefs (see GDEDataManager).
    /// </summary>
    public static class PlayerPrefsExtended { }
}
