namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of ItemViewModel; no members of its own.
    /// </summary>
    public class ItemViewModelBase : BaseItemViewModel
    {

        public ItemViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
