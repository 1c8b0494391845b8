/*
 * Manages ReadLetterMinigameUI view models for a popup controller. CreateReadLetterMinigameUI
 * calls the framework's Create with a new GUID identifier, and CreateEmpty builds the concrete
 * view model around this controller's event aggregator. Initialize hands the instance to the popup
 * base first and then registers it with the manager injected under "ReadLetterMinigameUI";
 * DisposingViewModel undoes that registration after base cleanup. Because all of these go through
 * the injected manager, it must be set before use.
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
    public  class ReadLetterMinigameUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _ReadLetterMinigameUIViewModelManager;
        
        public ReadLetterMinigameUIControllerBase()
        {
        }
        
        [Inject("ReadLetterMinigameUI")]
        public IViewModelManager ReadLetterMinigameUIViewModelManager
        {
            get
            {
                return this._ReadLetterMinigameUIViewModelManager;
            }
            set
            {
                this._ReadLetterMinigameUIViewModelManager = value;
            }
        }
        
        public IEnumerable<ReadLetterMinigameUIViewModel> ReadLetterMinigameUIViewModels
        {
            get
            {
                // Filters the manager by type when enumerated; throws ArgumentNullException if the
                // manager has not been injected.
                return this.ReadLetterMinigameUIViewModelManager.OfType<ReadLetterMinigameUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // A view model of another type makes this cast throw InvalidCastException, so it never
            // reaches the manager.
            this.InitializeReadLetterMinigameUI((ReadLetterMinigameUIViewModel)viewModel);
        }
        
        public virtual ReadLetterMinigameUIViewModel CreateReadLetterMinigameUI()
        {
            return (ReadLetterMinigameUIViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new ReadLetterMinigameUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeReadLetterMinigameUI(ReadLetterMinigameUIViewModel viewModel)
        {
            this.ReadLetterMinigameUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.ReadLetterMinigameUIViewModelManager.Remove(viewModel);
        }
    }
}
