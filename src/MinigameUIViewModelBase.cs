namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of MinigameUIViewModel; no members of its own.
    /// </summary>
    public class MinigameUIViewModelBase : BaseUIViewModel
    {

        public MinigameUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
