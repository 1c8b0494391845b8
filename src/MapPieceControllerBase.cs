/*
 * Creates and tracks MapPieceViewModel instances and connects each one's SelectMapPiece signal to
 * this controller. When the framework initializes a view model, InitializeMapPiece attaches
 * SelectMapPieceHandler to the signal and adds the view model to the injected manager; disposal
 * removes it again. A command sent on the signal reaches SelectMapPieceHandler, which recovers the
 * view model from command.Sender and calls the SelectMapPiece hook. The hook is empty here, so a
 * subclass must override it for a selection to have any effect.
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
    
    
    public class MapPieceControllerBase : Controller
    {
        
        private IViewModelManager _MapPieceViewModelManager;
        
        private CloudServiceUIViewModel _CloudServiceUI;
        
        public MapPieceControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "MapPiece"; it must be set before Initialize, DisposingViewModel or
        /// the enumeration below is used.
        /// </summary>
        [Inject("MapPiece")]
        public IViewModelManager MapPieceViewModelManager
        {
            get
            {
                return this._MapPieceViewModelManager;
            }
            set
            {
                this._MapPieceViewModelManager = value;
            }
        }
        
        [Inject("CloudServiceUI")]
        public CloudServiceUIViewModel CloudServiceUI
        {
            get
            {
                return this._CloudServiceUI;
            }
            set
            {
                this._CloudServiceUI = value;
            }
        }
        
        public IEnumerable<MapPieceViewModel> MapPieceViewModels
        {
            get
            {
                // OfType is deferred and skips entries of other types.
                return this.MapPieceViewModelManager.OfType<MapPieceViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // The cast throws InvalidCastException if the view model is not a MapPieceViewModel.
            this.InitializeMapPiece(((MapPieceViewModel)(viewModel)));
        }
        
        public virtual MapPieceViewModel CreateMapPiece()
        {
            // The new GUID string gives each created piece its own identifier.
            return ((MapPieceViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new MapPieceViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeMapPiece(MapPieceViewModel viewModel)
        {
            // The handler is attached before the view model is registered, so any view model
            // listed by the manager already has its command wired. This assignment replaces any
            // Action set earlier.
            viewModel.SelectMapPiece.Action = new System.Action<SelectMapPieceCommand>(this.SelectMapPieceHandler);
            this.MapPieceViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.MapPieceViewModelManager.Remove(viewModel);
        }
        
        /// <summary>
        /// Empty hook that receives the selected piece; a subclass overrides it to act on
        /// selection.
        /// </summary>
        public virtual void SelectMapPiece(MapPieceViewModel viewModel)
        {
        }
        
        public virtual void SelectMapPieceHandler(SelectMapPieceCommand command)
        {
            // The as cast yields null when the sender is not a MapPieceViewModel, and that null is
            // passed on to SelectMapPiece unchanged.
            this.SelectMapPiece(command.Sender as MapPieceViewModel);
        }
    }
}
