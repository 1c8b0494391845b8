namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of StoryReviewUIViewModel; no members of its own.
    /// </summary>
    public class StoryReviewUIViewModelBase : BaseStoryReviewUIViewModel
    {

        public StoryReviewUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
