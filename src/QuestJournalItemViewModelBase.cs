namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of QuestJournalItemViewModel; no members of its own.
    /// </summary>
    public class QuestJournalItemViewModelBase : ViewModel
    {

        public QuestJournalItemViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
