namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Tutorial screen, opened by OpenTutorialCommand; no members of its own.
    /// </summary>
    public class TutorialUIViewModel : BasePopupUIViewModel
    {

        public TutorialUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
