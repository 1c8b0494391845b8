namespace Welravia
{
    /// <summary>
    /// Kind of a world object. Items and portals read it from their actor's "ObjectType" field,
    /// so the field's text must name a member.
    /// </summary>
    public enum ObjectType
    {
        Trigger,
        Item,
        Position,
        Portal
    }
}
