/*
 * Tracks the live NPC view models in the manager injected under "BaseNPC". Initialize adds each
 * one after the character controller's own initialization, and DisposingViewModel removes it after
 * the base cleanup. BaseNPCViewModels reads the manager back. CreateEmpty builds a bare view model
 * on the event aggregator, and CreateBaseNPC asks Create for one keyed by a new GUID string.
 * NPCControllerBase inherits this chain, so its view models reach this manager as well.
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
    public class BaseNPCControllerBase : BaseCharacterController {
        
        private IViewModelManager _BaseNPCViewModelManager;
        
        [Inject("BaseNPC")]
        public IViewModelManager BaseNPCViewModelManager
        {
            get { return _BaseNPCViewModelManager; }
            set { _BaseNPCViewModelManager = value; }
        }
        
        public IEnumerable<BaseNPCViewModel> BaseNPCViewModels {
            get {
                // Lazy filter over the manager: each enumeration reflects current contents and
                // skips entries of other types.
                return this.BaseNPCViewModelManager.OfType<BaseNPCViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // The cast throws InvalidCastException for anything that is not a BaseNPCViewModel.
            this.InitializeBaseNPC((BaseNPCViewModel)viewModel);
        }
        
        public virtual BaseNPCViewModel CreateBaseNPC () {
            return (BaseNPCViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new BaseNPCViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseNPC (BaseNPCViewModel viewModel) {
            BaseNPCViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Undoes the Add in InitializeBaseNPC once the base cleanup has run.
            BaseNPCViewModelManager.Remove(viewModel);
        }
    }
}
