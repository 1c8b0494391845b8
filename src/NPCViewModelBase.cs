namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of NPCViewModel; no members of its own.
    /// </summary>
    public class NPCViewModelBase : BaseNPCViewModel
    {

        public NPCViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
