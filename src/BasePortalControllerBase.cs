/*
 * Tracks portal view models in the manager injected under "BasePortal". It binds each view model's
 * SetupNextLevel command to SetupNextLevelHandler, which passes the sending view model to the
 * overridable SetupNextLevel. Initialize adds a view model after the object controller's own
 * initialization, and DisposingViewModel removes it after the base cleanup. PortalControllerBase
 * inherits this chain, so portal view models also pass through here.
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
    public class BasePortalControllerBase : BaseObjectController {
        
        private IViewModelManager _BasePortalViewModelManager;
        
        [Inject("BasePortal")]
        public IViewModelManager BasePortalViewModelManager
        {
            get { return _BasePortalViewModelManager; }
            set { _BasePortalViewModelManager = value; }
        }
        
        public IEnumerable<BasePortalViewModel> BasePortalViewModels {
            get {
                // Lazy filter: each enumeration reflects what the manager holds at that moment.
                return this.BasePortalViewModelManager.OfType<BasePortalViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is a BasePortalViewModel.
            this.InitializeBasePortal((BasePortalViewModel)viewModel);
        }
        
        public virtual BasePortalViewModel CreateBasePortal () {
            // Each created portal gets a new GUID string as its identifier.
            return (BasePortalViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new BasePortalViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBasePortal (BasePortalViewModel viewModel) {
            // Bound before the view model joins the manager. Executing SetupNextLevel on the view
            // model runs the handler below.
            viewModel.SetupNextLevel.Action = SetupNextLevelHandler;
            BasePortalViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            BasePortalViewModelManager.Remove(viewModel);
        }
        /// <summary>
        /// Empty here; BasePortalController overrides it to fill NextLevelCollections.
        /// </summary>
        public virtual void SetupNextLevel(BasePortalViewModel viewModel)
        {
            
        }
        public virtual void SetupNextLevelHandler(SetupNextLevelCommand command)
        {
            // A sender that is not a BasePortalViewModel arrives as null.
            this.SetupNextLevel((command.Sender as BasePortalViewModel));
        }
    }
}
