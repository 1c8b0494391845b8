namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of EventTileViewModel; no members of its own.
    /// </summary>
    public class EventTileViewModelBase : BaseEventTileViewModel
    {

        public EventTileViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
