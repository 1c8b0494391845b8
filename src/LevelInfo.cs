namespace Welravia
{
    /// <summary>
    /// A level an inner portal leads to: the level's location name and its level group.
    /// </summary>
    public class LevelInfo
    {
        public string LevelName { get; set; }

        public string LevelGroup { get; set; }
    }
}
