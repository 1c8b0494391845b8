namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of MakeDrugMinigameUIViewModel; no members of its own.
    /// </summary>
    public class MakeDrugMinigameUIViewModelBase : BasePopupUIViewModel
    {

        public MakeDrugMinigameUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
