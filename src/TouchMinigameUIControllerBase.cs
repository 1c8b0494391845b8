/*
 * Manages TouchMinigameUI view models for a popup controller. CreateTouchMinigameUI requests an
 * instance from Create under a new GUID identifier, and CreateEmpty constructs it with this
 * controller's event aggregator. After the popup base initializes it, the instance is added to the
 * manager injected under "TouchMinigameUI", and DisposingViewModel takes it out again once base
 * disposal is done. The manager must be injected before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.Attributes;
using uFrame.MVVM.ViewModels;


namespace Welravia
{
    public  class TouchMinigameUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _TouchMinigameUIViewModelManager;
        
        public TouchMinigameUIControllerBase()
        {
        }
        
        [Inject("TouchMinigameUI")]
        public IViewModelManager TouchMinigameUIViewModelManager
        {
            get
            {
                return this._TouchMinigameUIViewModelManager;
            }
            set
            {
                this._TouchMinigameUIViewModelManager = value;
            }
        }
        
        public IEnumerable<TouchMinigameUIViewModel> TouchMinigameUIViewModels
        {
            get
            {
                // Type filtering happens lazily on enumeration; with no manager injected this
                // throws ArgumentNullException.
                return this.TouchMinigameUIViewModelManager.OfType<TouchMinigameUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // Any other view model type makes this cast throw InvalidCastException before
            // registration.
            this.InitializeTouchMinigameUI((TouchMinigameUIViewModel)viewModel);
        }
        
        public virtual TouchMinigameUIViewModel CreateTouchMinigameUI()
        {
            return (TouchMinigameUIViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new TouchMinigameUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeTouchMinigameUI(TouchMinigameUIViewModel viewModel)
        {
            this.TouchMinigameUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.TouchMinigameUIViewModelManager.Remove(viewModel);
        }
    }
}
