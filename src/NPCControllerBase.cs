/*
 * Tracks NPC view models in the manager injected under "NPC". It sits on top of BaseNPCController,
 * so Initialize first runs the parent chain, which adds the view model to the "BaseNPC" manager.
 * It then casts the view model and adds it here. DisposingViewModel removes it from the parent
 * manager first and this one second. NPCs also get BaseNPCController's NameInDB and status setup.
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
    public class NPCControllerBase : BaseNPCController {
        
        private IViewModelManager _NPCViewModelManager;
        
        [Inject("NPC")]
        public IViewModelManager NPCViewModelManager
        {
            get { return _NPCViewModelManager; }
            set { _NPCViewModelManager = value; }
        }
        
        public IEnumerable<NPCViewModel> NPCViewModels {
            get {
                // Lazy OfType filter over the current contents of the NPC manager.
                return this.NPCViewModelManager.OfType<NPCViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is an NPCViewModel; the parent
            // chain has already required BaseNPCViewModel.
            this.InitializeNPC((NPCViewModel)viewModel);
        }
        
        public virtual NPCViewModel CreateNPC () {
            return (NPCViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            // Replaces the parent's CreateEmpty, so this controller builds NPCViewModel instances.
            return new NPCViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeNPC (NPCViewModel viewModel) {
            NPCViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Runs after the parent chain has removed the view model from the BaseNPC manager.
            NPCViewModelManager.Remove(viewModel);
        }
    }
}
