namespace Welravia
{
    /// <summary>
    /// Kind of an action queued until the game is back in GameStatus.Normal.
    /// </summary>
    public enum NormalStatusActionType
    {
        Tutorial,
        IAPQuestOpen
    }
}
