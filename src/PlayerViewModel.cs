/*
 * Concrete player view model. It adds nothing to PlayerViewModelBase and only passes the event
 * aggregator to it.
 */
using uFrame.MVVM;
using uFrame.MVVM.Services;
using UnityEngine;
using UniRx;
using uFrame.Kernel;
using uFrame.MVVM.Extensions;
using PixelCrushers.DialogueSystem;

namespace Welravia
{
    public class PlayerViewModel : PlayerViewModelBase
    {
        public PlayerViewModel(IEventAggregator aggregator) : base(aggregator)
        {
        }
    }
    
    
}
