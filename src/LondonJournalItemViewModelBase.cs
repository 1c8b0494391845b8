namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of LondonJournalItemViewModel; no members of its own.
    /// </summary>
    public class LondonJournalItemViewModelBase : ViewModel
    {

        public LondonJournalItemViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
