/*
 * Manages SearchItemMinigameUI view models for a popup controller. New instances come from
 * CreateEmpty, bound to this controller's event aggregator, and CreateSearchItemMinigameUI gives
 * each a fresh GUID identifier through Create. Initialize runs the popup base before adding the
 * instance to the manager injected under "SearchItemMinigameUI", and DisposingViewModel removes it
 * after the base has disposed of it. Every member except the constructors relies on that manager
 * having been injected.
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
    public  class SearchItemMinigameUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _SearchItemMinigameUIViewModelManager;
        
        public SearchItemMinigameUIControllerBase()
        {
        }
        
        [Inject("SearchItemMinigameUI")]
        public IViewModelManager SearchItemMinigameUIViewModelManager
        {
            get
            {
                return this._SearchItemMinigameUIViewModelManager;
            }
            set
            {
                this._SearchItemMinigameUIViewModelManager = value;
            }
        }
        
        public IEnumerable<SearchItemMinigameUIViewModel> SearchItemMinigameUIViewModels
        {
            get
            {
                // Evaluated lazily at enumeration, skipping entries of other types; a missing
                // manager makes this throw ArgumentNullException.
                return this.SearchItemMinigameUIViewModelManager.OfType<SearchItemMinigameUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // The cast throws InvalidCastException for any other view model type, stopping
            // registration.
            this.InitializeSearchItemMinigameUI((SearchItemMinigameUIViewModel)viewModel);
        }
        
        public virtual SearchItemMinigameUIViewModel CreateSearchItemMinigameUI()
        {
            return (SearchItemMinigameUIViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new SearchItemMinigameUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeSearchItemMinigameUI(SearchItemMinigameUIViewModel viewModel)
        {
            this.SearchItemMinigameUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.SearchItemMinigameUIViewModelManager.Remove(viewModel);
        }
    }
}
