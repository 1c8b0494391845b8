/*
 * Concrete item view model. It adds nothing to ItemViewModelBase and only passes the event
 * aggregator on.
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
    public class ItemViewModel : ItemViewModelBase
    {
        public ItemViewModel(IEventAggregator aggregator) : base(aggregator)
        {
        }
    }
    
    
}
