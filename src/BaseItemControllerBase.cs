/*
 * Tracks the live item view models in the manager injected under "BaseItem". Initialize adds each
 * one and DisposingViewModel removes it, and BaseItemViewModels reads the manager back.
 * CreateEmpty builds a bare view model on the event aggregator. CreateBaseItem asks Create for one
 * with a new GUID string as its identifier. ItemControllerBase inherits this chain, so item view
 * models end up in this manager too.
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
    public class BaseItemControllerBase : BaseObjectController {
        
        private IViewModelManager _BaseItemViewModelManager;
        
        [Inject("BaseItem")]
        public IViewModelManager BaseItemViewModelManager
        {
            get { return _BaseItemViewModelManager; }
            set { _BaseItemViewModelManager = value; }
        }
        
        public IEnumerable<BaseItemViewModel> BaseItemViewModels {
            get {
                // Lazy OfType filter: each enumeration sees the manager's current contents and
                // drops entries of other types.
                return this.BaseItemViewModelManager.OfType<BaseItemViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is a BaseItemViewModel, including
            // ones passed down by ItemControllerBase.
            this.InitializeBaseItem((BaseItemViewModel)viewModel);
        }
        
        public virtual BaseItemViewModel CreateBaseItem () {
            // Each call gets a new GUID string, so two created items never share an identifier.
            return (BaseItemViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new BaseItemViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseItem (BaseItemViewModel viewModel) {
            BaseItemViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // The base cleanup runs first, then the view model leaves this manager.
            BaseItemViewModelManager.Remove(viewModel);
        }
    }
}
