/*
 * Concrete event-tile view model. It adds nothing to EventTileViewModelBase and only passes the
 * event aggregator on.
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
    public class EventTileViewModel : EventTileViewModelBase
    {
        public EventTileViewModel(IEventAggregator aggregator) : base(aggregator)
        {
        }
    }
    
    
}
