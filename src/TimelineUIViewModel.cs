/*
 * Concrete TimelineUI view model; the constructor only forwards the event aggregator to its base.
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
    public  class TimelineUIViewModel : TimelineUIViewModelBase
    {
        public TimelineUIViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
}
