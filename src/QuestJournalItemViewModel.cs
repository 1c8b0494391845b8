/*
 * Concrete QuestJournalItem view model that passes the event aggregator to its base and adds no
 * members.
 */
using UniRx;
using UnityEngine;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.Attributes;
using uFrame.MVVM.ViewModels;


namespace Welravia
{
    public  class QuestJournalItemViewModel : QuestJournalItemViewModelBase
    {
        public QuestJournalItemViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
}
