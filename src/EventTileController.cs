/*
 * Concrete event-tile controller. Its InitializeEventTile override only defers to the base, which
 * adds the view model to the "EventTile" manager.
 */
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.ViewModels;

namespace Welravia
{
    public class EventTileController : EventTileControllerBase {
        
        public override void InitializeEventTile (EventTileViewModel viewModel) {
            base.InitializeEventTile (viewModel);
        }
    }
}
