/*
 * Concrete portal view model. It adds nothing to PortalViewModelBase and only passes the event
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
    public class PortalViewModel : PortalViewModelBase
    {
        public PortalViewModel(IEventAggregator aggregator) : base(aggregator)
        {
        }
    }
    
    
}
