/*
 * Tracks the live event-tile view models in the manager injected under "BaseEventTile". Initialize
 * adds each view model to that manager, DisposingViewModel removes it, and BaseEventTileViewModels
 * reads the manager back. CreateEmpty builds a bare view model on the controller's event
 * aggregator, and CreateBaseEventTile asks Create for one with a fresh GUID string as its
 * identifier. EventTileControllerBase derives from this chain and calls down through Initialize.
 * Its view models are therefore added here as well as to its own manager.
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
    public class BaseEventTileControllerBase : BaseObjectController {
        
        private IViewModelManager _BaseEventTileViewModelManager;
        
        [Inject("BaseEventTile")]
        public IViewModelManager BaseEventTileViewModelManager
        {
            get { return _BaseEventTileViewModelManager; }
            set { _BaseEventTileViewModelManager = value; }
        }
        
        public IEnumerable<BaseEventTileViewModel> BaseEventTileViewModels {
            get {
                // OfType filters lazily. Each enumeration reads the manager's current contents and
                // skips entries of other types.
                return this.BaseEventTileViewModelManager.OfType<BaseEventTileViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // The cast throws InvalidCastException for anything that is not a
            // BaseEventTileViewModel. Any view model a subclass passes down must derive from it.
            this.InitializeBaseEventTile((BaseEventTileViewModel)viewModel);
        }
        
        public virtual BaseEventTileViewModel CreateBaseEventTile () {
            return (BaseEventTileViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new BaseEventTileViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseEventTile (BaseEventTileViewModel viewModel) {
            BaseEventTileViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // base.DisposingViewModel runs first, then this removal undoes the Add in
            // InitializeBaseEventTile.
            BaseEventTileViewModelManager.Remove(viewModel);
        }
    }
}
