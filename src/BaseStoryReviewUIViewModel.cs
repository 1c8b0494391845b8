namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Story review popup; no members of its own.
    /// </summary>
    public class BaseStoryReviewUIViewModel : BasePopupUIViewModel
    {

        public BaseStoryReviewUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
