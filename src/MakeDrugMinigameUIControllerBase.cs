/*
 * Handles MakeDrugMinigameUIViewModel instances on top of the popup controller base. The framework
 * calls Initialize, which casts the view model and passes it to InitializeMakeDrugMinigameUI, and
 * that method adds it to the injected manager. DisposingViewModel takes it back out. New instances
 * come from Create with a GUID identifier, and CreateEmpty builds the concrete type. The manager
 * must be injected before any view model is created, initialized or disposed.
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
    
    
    public class MakeDrugMinigameUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _MakeDrugMinigameUIViewModelManager;
        
        public MakeDrugMinigameUIControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by name "MakeDrugMinigameUI"; every add, remove and enumeration below goes
        /// through this manager.
        /// </summary>
        [Inject("MakeDrugMinigameUI")]
        public IViewModelManager MakeDrugMinigameUIViewModelManager
        {
            get
            {
                return this._MakeDrugMinigameUIViewModelManager;
            }
            set
            {
                this._MakeDrugMinigameUIViewModelManager = value;
            }
        }
        
        public IEnumerable<MakeDrugMinigameUIViewModel> MakeDrugMinigameUIViewModels
        {
            get
            {
                // Deferred OfType filter: entries of other types are skipped, and the result is
                // evaluated again on each enumeration.
                return this.MakeDrugMinigameUIViewModelManager.OfType<MakeDrugMinigameUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Throws InvalidCastException for a view model that is not a
            // MakeDrugMinigameUIViewModel.
            this.InitializeMakeDrugMinigameUI(((MakeDrugMinigameUIViewModel)(viewModel)));
        }
        
        public virtual MakeDrugMinigameUIViewModel CreateMakeDrugMinigameUI()
        {
            // Each call uses a new GUID string as the identifier, so two calls never share one.
            return ((MakeDrugMinigameUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new MakeDrugMinigameUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeMakeDrugMinigameUI(MakeDrugMinigameUIViewModel viewModel)
        {
            // Overrides that add behaviour should still reach this Add, or the view model will not
            // show up in MakeDrugMinigameUIViewModels.
            this.MakeDrugMinigameUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.MakeDrugMinigameUIViewModelManager.Remove(viewModel);
        }
    }
}
