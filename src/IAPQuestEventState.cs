namespace Welravia
{
    /// <summary>
    /// Phase of a hidden (IAP) quest event.
    /// </summary>
    public enum IAPQuestEventState
    {
        Start,
        Cancel,
        End
    }
}
