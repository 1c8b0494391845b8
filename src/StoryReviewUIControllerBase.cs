/*
 * Manages StoryReviewUI view models on a two-level controller chain: StoryReviewUIControllerBase
 * derives from BaseStoryReviewUIController, declared at the end of this file as an empty subclass
 * of BaseStoryReviewUIControllerBase. Because Initialize and DisposingViewModel call their base
 * first, each StoryReviewUI view model is registered in, and later removed from, both the
 * "BaseStoryReviewUI" and the "StoryReviewUI" managers. CreateEmpty here overrides the base's, so
 * Create yields StoryReviewUIViewModel instances.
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
    public  class StoryReviewUIControllerBase : BaseStoryReviewUIController
    {
        
        private IViewModelManager _StoryReviewUIViewModelManager;
        
        public StoryReviewUIControllerBase()
        {
        }
        
        [Inject("StoryReviewUI")]
        public IViewModelManager StoryReviewUIViewModelManager
        {
            get
            {
                return this._StoryReviewUIViewModelManager;
            }
            set
            {
                this._StoryReviewUIViewModelManager = value;
            }
        }
        
        public IEnumerable<StoryReviewUIViewModel> StoryReviewUIViewModels
        {
            get
            {
                return this.StoryReviewUIViewModelManager.OfType<StoryReviewUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // base.Initialize casts the same object to BaseStoryReviewUIViewModel, so a
            // StoryReviewUIViewModel that is not one would throw InvalidCastException before this
            // line.
            this.InitializeStoryReviewUI((StoryReviewUIViewModel)viewModel);
        }
        
        public virtual StoryReviewUIViewModel CreateStoryReviewUI()
        {
            return (StoryReviewUIViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new StoryReviewUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeStoryReviewUI(StoryReviewUIViewModel viewModel)
        {
            this.StoryReviewUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.StoryReviewUIViewModelManager.Remove(viewModel);
        }
    }
    
    /// <summary>
    /// Adds no members; StoryReviewUIControllerBase inherits the base story review behaviour
    /// through it.
    /// </summary>
    public  class BaseStoryReviewUIController : BaseStoryReviewUIControllerBase
    {
        public BaseStoryReviewUIController()
        {
            }
    }
}
