namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of SearchItemMinigameUIViewModel; no members of its own.
    /// </summary>
    public class SearchItemMinigameUIViewModelBase : BasePopupUIViewModel
    {

        public SearchItemMinigameUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
