/*
 * A view model with no properties or commands of its own; it only passes the event aggregator to
 * the ViewModel base.
 */
namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// One illustration gallery entry.
    /// </summary>
    public class BaseIllustItemViewModel : ViewModel
    {

        public BaseIllustItemViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
