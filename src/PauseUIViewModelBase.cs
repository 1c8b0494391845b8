namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of PauseUIViewModel; no members of its own.
    /// </summary>
    public class PauseUIViewModelBase : BasePopupUIViewModel
    {

        public PauseUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
