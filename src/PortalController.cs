/*
 * Concrete portal controller. InitializePortal only defers to the base, which adds the view model
 * to the "Portal" manager.
 */
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.ViewModels;

namespace Welravia
{
    public class PortalController : PortalControllerBase {
        
        public override void InitializePortal (PortalViewModel viewModel) {
            base.InitializePortal (viewModel);
        }
    }
}
