namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of PuzzleMinigameUIViewModel; no members of its own.
    /// </summary>
    public class PuzzleMinigameUIViewModelBase : BasePopupUIViewModel
    {

        public PuzzleMinigameUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
