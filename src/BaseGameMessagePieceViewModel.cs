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
    /// One game message entry.
    /// </summary>
    public class BaseGameMessagePieceViewModel : ViewModel
    {

        public BaseGameMessagePieceViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
