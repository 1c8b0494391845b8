namespace Welravia
{
    /// <summary>
    /// Kinds of minigame. Stored as its integer value. The code names no member.
    /// </summary>
    public enum MinigameCategory
    {
    }
}
