namespace Welravia
{
    /// <summary>
    /// Portal kinds: a map portal (name contains "Map") or an inner portal to next levels.
    /// </summary>
    public enum PortalType
    {
        Map,
        Inner
    }
}
