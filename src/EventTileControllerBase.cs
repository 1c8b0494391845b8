/*
 * Tracks event-tile view models in the manager injected under "EventTile". It sits on top of
 * BaseEventTileController, so Initialize first runs the parent chain, which adds the view model to
 * the "BaseEventTile" manager. It then casts the view model and adds it here. DisposingViewModel
 * removes the view model from the parent manager and then from this one. Event tiles also inherit
 * the trigger setup in BaseEventTileController.SetupObject.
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
using PixelCrushers.DialogueSystem;

namespace Welravia
{
    public class EventTileControllerBase : BaseEventTileController {
        
        private IViewModelManager _EventTileViewModelManager;
        
        [Inject("EventTile")]
        public IViewModelManager EventTileViewModelManager
        {
            get { return _EventTileViewModelManager; }
            set { _EventTileViewModelManager = value; }
        }
        
        public IEnumerable<EventTileViewModel> EventTileViewModels {
            get {
                // Lazy OfType filter over this manager's current contents.
                return this.EventTileViewModelManager.OfType<EventTileViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // The parent's Initialize has already cast this view model to BaseEventTileViewModel.
            // This second cast throws InvalidCastException unless it is also an
            // EventTileViewModel.
            this.InitializeEventTile((EventTileViewModel)viewModel);
        }
        
        public virtual EventTileViewModel CreateEventTile () {
            return (EventTileViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            // Overrides the parent's CreateEmpty, so this controller's empty view models are
            // EventTileViewModel instances.
            return new EventTileViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeEventTile (EventTileViewModel viewModel) {
            EventTileViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Removes the view model from this manager after the parent chain has removed it from
            // the BaseEventTile manager.
            EventTileViewModelManager.Remove(viewModel);
        }
    }
}
