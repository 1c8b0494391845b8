/*
 * Tracks item view models in the manager injected under "Item". It sits on top of
 * BaseItemController, so Initialize first runs the parent chain. That chain adds the view model to
 * the "BaseItem" manager, then this class casts it and adds it here. DisposingViewModel undoes
 * both additions in the reverse order. Items also receive BaseItemController's database-driven
 * setup and game-manager registration.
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
    public class ItemControllerBase : BaseItemController {
        
        private IViewModelManager _ItemViewModelManager;
        
        [Inject("Item")]
        public IViewModelManager ItemViewModelManager
        {
            get { return _ItemViewModelManager; }
            set { _ItemViewModelManager = value; }
        }
        
        public IEnumerable<ItemViewModel> ItemViewModels {
            get {
                // Lazy OfType filter; enumeration reflects the manager at that moment.
                return this.ItemViewModelManager.OfType<ItemViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is an ItemViewModel. It must also
            // pass the parent's BaseItemViewModel cast.
            this.InitializeItem((ItemViewModel)viewModel);
        }
        
        public virtual ItemViewModel CreateItem () {
            return (ItemViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            // Replaces the parent's CreateEmpty, so this controller builds ItemViewModel
            // instances.
            return new ItemViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeItem (ItemViewModel viewModel) {
            ItemViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Runs after the parent chain has removed the view model from the BaseItem manager.
            ItemViewModelManager.Remove(viewModel);
        }
    }
}
