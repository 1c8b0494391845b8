/*
 * Tracks portal view models in the manager injected under "Portal". Initialize first runs the
 * parent chain, which binds the SetupNextLevel command and adds the view model to the "BasePortal"
 * manager. This class then adds it here. DisposingViewModel removes it from both managers, parent
 * first. Portals also get BasePortalController's database-driven setup and next-level list.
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
    public class PortalControllerBase : BasePortalController {
        
        private IViewModelManager _PortalViewModelManager;
        
        [Inject("Portal")]
        public IViewModelManager PortalViewModelManager
        {
            get { return _PortalViewModelManager; }
            set { _PortalViewModelManager = value; }
        }
        
        public IEnumerable<PortalViewModel> PortalViewModels {
            get {
                // Lazy OfType filter over the current contents of the Portal manager.
                return this.PortalViewModelManager.OfType<PortalViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is a PortalViewModel; the parent
            // chain has already required BasePortalViewModel.
            this.InitializePortal((PortalViewModel)viewModel);
        }
        
        public virtual PortalViewModel CreatePortal () {
            // Each created portal gets a new GUID string as its identifier.
            return (PortalViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new PortalViewModel(this.EventAggregator);
        }
        
        public virtual void InitializePortal (PortalViewModel viewModel) {
            PortalViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Follows the parent chain's removal from the BasePortal manager.
            PortalViewModelManager.Remove(viewModel);
        }
    }
}
