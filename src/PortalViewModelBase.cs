namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of PortalViewModel; no members of its own.
    /// </summary>
    public class PortalViewModelBase : BasePortalViewModel
    {

        public PortalViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
