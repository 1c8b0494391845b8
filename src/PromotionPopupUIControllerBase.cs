/*
 * Manages PromotionPopupUIViewModel popups from creation to disposal. Create yields an instance
 * with a new GUID identifier, built through CreateEmpty. Initialize casts the instance and hands
 * it to InitializePromotionPopupUI, which adds it to the injected manager. DisposingViewModel
 * removes it afterwards. The manager must be injected before any of these calls, and no commands
 * are wired here.
 */
namespace Welravia
{
    using Welravia;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using uFrame.Attributes;
    using uFrame.Commands;
    using uFrame.Events;
    using uFrame.IOC;
    using uFrame.Kernel;
    using uFrame.Kernel.Serialization;
    using uFrame.MVVM;
    using uFrame.MVVM.Commands;
    using uFrame.MVVM.Events;
    using uFrame.MVVM.Services;
    using uFrame.MVVM.ViewModels;
    
    
    public class PromotionPopupUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _PromotionPopupUIViewModelManager;
        
        public PromotionPopupUIControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "PromotionPopupUI"; all registration and enumeration go through it.
        /// </summary>
        [Inject("PromotionPopupUI")]
        public IViewModelManager PromotionPopupUIViewModelManager
        {
            get
            {
                return this._PromotionPopupUIViewModelManager;
            }
            set
            {
                this._PromotionPopupUIViewModelManager = value;
            }
        }
        
        public IEnumerable<PromotionPopupUIViewModel> PromotionPopupUIViewModels
        {
            get
            {
                // Deferred OfType filter; entries of other types are skipped.
                return this.PromotionPopupUIViewModelManager.OfType<PromotionPopupUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Throws InvalidCastException for a view model of any other type.
            this.InitializePromotionPopupUI(((PromotionPopupUIViewModel)(viewModel)));
        }
        
        public virtual PromotionPopupUIViewModel CreatePromotionPopupUI()
        {
            // The GUID string keeps each popup's identifier unique.
            return ((PromotionPopupUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new PromotionPopupUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializePromotionPopupUI(PromotionPopupUIViewModel viewModel)
        {
            // Overrides that skip this Add leave the popup out of PromotionPopupUIViewModels.
            this.PromotionPopupUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            // Removal after base disposal keeps disposed popups out of the manager.
            this.PromotionPopupUIViewModelManager.Remove(viewModel);
        }
    }
}
