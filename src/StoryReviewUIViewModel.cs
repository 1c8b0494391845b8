/*
 * Concrete StoryReviewUI view model; it only passes the event aggregator to its base.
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
    public  class StoryReviewUIViewModel : StoryReviewUIViewModelBase
    {
        public StoryReviewUIViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
}
