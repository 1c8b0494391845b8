/*
 * Manages PauseUIViewModel popups. Create builds one through CreateEmpty with a GUID identifier.
 * Initialize casts the view model and passes it to InitializePauseUI, which registers it in the
 * injected manager. DisposingViewModel unregisters it. No commands are wired, and the manager must
 * be injected before any of these calls.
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
    
    
    public class PauseUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _PauseUIViewModelManager;
        
        public PauseUIControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "PauseUI"; the add, the remove and the enumeration all use it.
        /// </summary>
        [Inject("PauseUI")]
        public IViewModelManager PauseUIViewModelManager
        {
            get
            {
                return this._PauseUIViewModelManager;
            }
            set
            {
                this._PauseUIViewModelManager = value;
            }
        }
        
        public IEnumerable<PauseUIViewModel> PauseUIViewModels
        {
            get
            {
                // Lazy OfType view; entries of other types are skipped.
                return this.PauseUIViewModelManager.OfType<PauseUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Throws InvalidCastException if the view model is not a PauseUIViewModel.
            this.InitializePauseUI(((PauseUIViewModel)(viewModel)));
        }
        
        public virtual PauseUIViewModel CreatePauseUI()
        {
            // A new GUID string per call gives each pause popup a distinct identifier.
            return ((PauseUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new PauseUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializePauseUI(PauseUIViewModel viewModel)
        {
            // Overrides should still reach this Add, or the popup is missing from
            // PauseUIViewModels.
            this.PauseUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            // Without this, disposed popups would remain listed by the manager.
            this.PauseUIViewModelManager.Remove(viewModel);
        }
    }
}
