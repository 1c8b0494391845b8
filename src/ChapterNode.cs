namespace Welravia
{
    /// <summary>
    /// One chapter node of the timeline UI, keyed by name in TimelineUIViewModel.ChapterNodeDict.
    /// </summary>
    public class ChapterNode
    {
    }
}
