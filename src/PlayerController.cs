/*
 * Concrete player controller. InitializePlayer only defers to the base, which adds the view model
 * to the "Player" manager.
 */
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.ViewModels;

namespace Welravia
{
    public class PlayerController : PlayerControllerBase {
        
        public override void InitializePlayer (PlayerViewModel viewModel) {
            base.InitializePlayer (viewModel);
        }
    }
}
