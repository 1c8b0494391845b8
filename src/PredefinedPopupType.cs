namespace Welravia
{
    /// <summary>
    /// Canned popups that need no texts from the caller.
    /// </summary>
    public enum PredefinedPopupType
    {
        ShortageOfCurrency
    }
}
