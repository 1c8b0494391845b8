/*
 * Manages PuzzleMinigameUIViewModel popups. Create yields a view model with a new GUID identifier
 * through CreateEmpty. Initialize casts it and passes it to InitializePuzzleMinigameUI, which
 * registers it in the injected manager, and DisposingViewModel unregisters it. No commands are
 * attached, and the injected manager must be present before any of these calls.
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
    
    
    public class PuzzleMinigameUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _PuzzleMinigameUIViewModelManager;
        
        public PuzzleMinigameUIControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "PuzzleMinigameUI"; used for every add, remove and enumeration.
        /// </summary>
        [Inject("PuzzleMinigameUI")]
        public IViewModelManager PuzzleMinigameUIViewModelManager
        {
            get
            {
                return this._PuzzleMinigameUIViewModelManager;
            }
            set
            {
                this._PuzzleMinigameUIViewModelManager = value;
            }
        }
        
        public IEnumerable<PuzzleMinigameUIViewModel> PuzzleMinigameUIViewModels
        {
            get
            {
                // Lazy OfType filter; entries of other types are skipped.
                return this.PuzzleMinigameUIViewModelManager.OfType<PuzzleMinigameUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Throws InvalidCastException if the view model is not a PuzzleMinigameUIViewModel.
            this.InitializePuzzleMinigameUI(((PuzzleMinigameUIViewModel)(viewModel)));
        }
        
        public virtual PuzzleMinigameUIViewModel CreatePuzzleMinigameUI()
        {
            // Each call draws a new GUID string, so two puzzles never share an identifier.
            return ((PuzzleMinigameUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new PuzzleMinigameUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializePuzzleMinigameUI(PuzzleMinigameUIViewModel viewModel)
        {
            // Overrides should keep this Add so that PuzzleMinigameUIViewModels lists the view
            // model.
            this.PuzzleMinigameUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            // Without this removal a disposed puzzle would stay in the manager.
            this.PuzzleMinigameUIViewModelManager.Remove(viewModel);
        }
    }
}
