/*
 * Tracks player view models in the manager injected under "Player". Initialize first runs the
 * parent chain. That chain subscribes the view model to SetPlayerCharacterTypeCommand events,
 * binds its two commands and adds it to the "BasePlayer" manager. This class then adds it here.
 * DisposingViewModel removes it from both managers, parent first. CreateEmpty and CreatePlayer
 * produce PlayerViewModel instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using UniRx;
using UnityEngine.VR.WSA;
using uFrame.ECS;
using uFrame.Attributes;
using uFrame.Extensions;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;

using System;
using System.Linq;

namespace Welravia
{
    public class PlayerControllerBase : BasePlayerController {
        
        private IViewModelManager _PlayerViewModelManager;
        
        [Inject("Player")]
        public IViewModelManager PlayerViewModelManager
        {
            get { return _PlayerViewModelManager; }
            set { _PlayerViewModelManager = value; }
        }
        
        public IEnumerable<PlayerViewModel> PlayerViewModels {
            get {
                // Lazy OfType filter over the current contents of the Player manager.
                return this.PlayerViewModelManager.OfType<PlayerViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is a PlayerViewModel; the parent
            // chain has already required BasePlayerViewModel.
            this.InitializePlayer((PlayerViewModel)viewModel);
        }
        
        public virtual PlayerViewModel CreatePlayer () {
            // Each created player gets a new GUID string as its identifier.
            return (PlayerViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new PlayerViewModel(this.EventAggregator);
        }
        
        public virtual void InitializePlayer (PlayerViewModel viewModel) {
            PlayerViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Follows the parent chain's removal from the BasePlayer manager.
            PlayerViewModelManager.Remove(viewModel);
        }
    }
}
