namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of QuestJournalItemInfoViewModel; no members of its own.
    /// </summary>
    public class QuestJournalItemInfoViewModelBase : ViewModel
    {

        public QuestJournalItemInfoViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
