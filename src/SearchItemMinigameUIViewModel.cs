/*
 * Concrete SearchItemMinigameUI view model whose constructor only forwards the event aggregator to
 * its base.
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
    public  class SearchItemMinigameUIViewModel : SearchItemMinigameUIViewModelBase
    {
        public SearchItemMinigameUIViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
}
