namespace Welravia
{
    /// <summary>
    /// Groups of levels on the map. Stored as its integer value. The names match the level
    /// locations' "LevelGroup" field, and each exists as a dialogue location "LevelGroup_" + name.
    /// </summary>
    public enum LevelGroup
    {
        Mansion
    }
}
