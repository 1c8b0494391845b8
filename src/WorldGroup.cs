namespace Welravia
{
    /// <summary>
    /// Groups of worlds on the map. Stored as its integer value. The code names no member.
    /// </summary>
    public enum WorldGroup
    {
    }
}
