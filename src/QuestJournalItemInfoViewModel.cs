/*
 * Concrete QuestJournalItemInfo view model; it only forwards the event aggregator to its base
 * class and adds nothing else.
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
    public  class QuestJournalItemInfoViewModel : QuestJournalItemInfoViewModelBase
    {
        public QuestJournalItemInfoViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
}
