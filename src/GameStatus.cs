namespace Welravia
{
    /// <summary>
    /// State of play. Normal is ordinary play; GameToMainMenu is the way back to the main menu.
    /// </summary>
    public enum GameStatus
    {
        Normal,
        GameToMainMenu
    }
}
