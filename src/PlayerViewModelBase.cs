namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of PlayerViewModel; no members of its own.
    /// </summary>
    public class PlayerViewModelBase : BasePlayerViewModel
    {

        public PlayerViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
