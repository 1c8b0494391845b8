/*
 * Manages MinigameUIViewModel instances on top of BaseUIController, unlike the popup controllers.
 * It creates each instance with a GUID identifier and CreateEmpty. It adds the instance to the
 * injected manager when Initialize routes to InitializeMinigameUI and removes it in
 * DisposingViewModel. No commands are wired here, and the injected manager is required on every
 * path.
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
    
    
    public class MinigameUIControllerBase : BaseUIController
    {
        
        private IViewModelManager _MinigameUIViewModelManager;
        
        public MinigameUIControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "MinigameUI"; used for every add, remove and enumeration.
        /// </summary>
        [Inject("MinigameUI")]
        public IViewModelManager MinigameUIViewModelManager
        {
            get
            {
                return this._MinigameUIViewModelManager;
            }
            set
            {
                this._MinigameUIViewModelManager = value;
            }
        }
        
        public IEnumerable<MinigameUIViewModel> MinigameUIViewModels
        {
            get
            {
                // Deferred OfType filter over the manager; non-matching entries are skipped.
                return this.MinigameUIViewModelManager.OfType<MinigameUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // The cast throws InvalidCastException for any other view model type.
            this.InitializeMinigameUI(((MinigameUIViewModel)(viewModel)));
        }
        
        public virtual MinigameUIViewModel CreateMinigameUI()
        {
            // Each call draws a new GUID string, so identifiers do not repeat.
            return ((MinigameUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new MinigameUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeMinigameUI(MinigameUIViewModel viewModel)
        {
            // Overrides should keep this Add, or the view model never appears in
            // MinigameUIViewModels.
            this.MinigameUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            // Removal follows base disposal, so a disposed view model is no longer enumerated.
            this.MinigameUIViewModelManager.Remove(viewModel);
        }
    }
}
