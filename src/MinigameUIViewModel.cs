/*
 * Concrete MinigameUI view model; it only forwards the event aggregator to its base.
 */
namespace Welravia
{
    using Welravia;
    using System.Linq.Expressions;
    using uFrame.Kernel;
    using uFrame.Kernel.Serialization;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;
    
    
    public class MinigameUIViewModel : MinigameUIViewModelBase
    {
        
        public MinigameUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
