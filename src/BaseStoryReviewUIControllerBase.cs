/*
 * Manages the lifetime of BaseStoryReviewUI view models on top of the popup controller base.
 * CreateBaseStoryReviewUI asks the framework's Create for a view model under a new GUID
 * identifier, and CreateEmpty supplies the concrete instance. Initialize lets the base class run
 * first and then registers the instance with the manager injected under the key
 * "BaseStoryReviewUI"; DisposingViewModel unregisters it after the base cleanup. That injected
 * manager is the only state the members share, so injection has to happen before any of them runs.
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
    public  class BaseStoryReviewUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _BaseStoryReviewUIViewModelManager;
        
        public BaseStoryReviewUIControllerBase()
        {
        }
        
        [Inject("BaseStoryReviewUI")]
        public IViewModelManager BaseStoryReviewUIViewModelManager
        {
            get
            {
                return this._BaseStoryReviewUIViewModelManager;
            }
            set
            {
                this._BaseStoryReviewUIViewModelManager = value;
            }
        }
        
        public IEnumerable<BaseStoryReviewUIViewModel> BaseStoryReviewUIViewModels
        {
            get
            {
                // OfType is lazy: the manager is walked only when the result is enumerated, and
                // entries of other types are skipped.
                return this.BaseStoryReviewUIViewModelManager.OfType<BaseStoryReviewUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            this.InitializeBaseStoryReviewUI((BaseStoryReviewUIViewModel)viewModel);
        }
        
        public virtual BaseStoryReviewUIViewModel CreateBaseStoryReviewUI()
        {
            return (BaseStoryReviewUIViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new BaseStoryReviewUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseStoryReviewUI(BaseStoryReviewUIViewModel viewModel)
        {
            this.BaseStoryReviewUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.BaseStoryReviewUIViewModelManager.Remove(viewModel);
        }
    }
}
