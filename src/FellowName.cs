namespace Welravia
{
    /// <summary>
    /// Playable characters. Read from the Player actor's "CharacterType" field and a quest's
    /// "StartPlayerCharacterType" field, so those texts must name a member. Utterson is the fallback.
    /// </summary>
    public enum FellowName
    {
        Utterson
    }
}
