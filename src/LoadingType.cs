namespace Welravia
{
    /// <summary>
    /// What the loading screen shows during a scene transition. Stored as its integer value.
    /// </summary>
    public enum LoadingType
    {
        Hint,
        BlackScreen
    }
}
