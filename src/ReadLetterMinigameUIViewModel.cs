/*
 * Concrete ReadLetterMinigameUI view model; the constructor only hands the event aggregator to its
 * base class.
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
    public  class ReadLetterMinigameUIViewModel : ReadLetterMinigameUIViewModelBase
    {
        public ReadLetterMinigameUIViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
}
