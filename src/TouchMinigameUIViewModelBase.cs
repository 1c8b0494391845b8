namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of TouchMinigameUIViewModel; no members of its own.
    /// </summary>
    public class TouchMinigameUIViewModelBase : BasePopupUIViewModel
    {

        public TouchMinigameUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
