namespace Welravia
{
    /// <summary>
    /// How a tutorial is opened. Stored as its integer value.
    /// </summary>
    public enum TutorialOpenType
    {
        Accumulated
    }
}
