namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Cloud save UI state, shared as the "CloudServiceUI" instance; no members of its own.
    /// </summary>
    public class CloudServiceUIViewModel : BaseUIViewModel
    {

        public CloudServiceUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
