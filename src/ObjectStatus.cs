namespace Welravia
{
    /// <summary>
    /// State of a world object. Read from an actor's "Status" field, so the text must name a member.
    /// </summary>
    public enum ObjectStatus
    {
        Status_1
    }
}
