/*
 * Manages MapUIViewModel popups. It wires each popup's two command signals to handlers and keeps
 * the popup in an injected manager from initialization until disposal. InitializeMapUI attaches
 * SetupMapPieceHandler and CheckAndUnlockLevelGroupHandler before registering the view model. Each
 * handler recovers the view model from command.Sender and calls an empty virtual hook. The
 * CheckAndUnlockLevelGroup path also forwards the command's bool Argument. Subclasses give the
 * hooks their behaviour, so without overrides both commands do nothing.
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
    
    
    public class MapUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _MapUIViewModelManager;
        
        public MapUIControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "MapUI"; needed before Initialize, disposal or enumeration.
        /// </summary>
        [Inject("MapUI")]
        public IViewModelManager MapUIViewModelManager
        {
            get
            {
                return this._MapUIViewModelManager;
            }
            set
            {
                this._MapUIViewModelManager = value;
            }
        }
        
        public IEnumerable<MapUIViewModel> MapUIViewModels
        {
            get
            {
                // Lazy OfType view of the manager; entries of other types are skipped.
                return this.MapUIViewModelManager.OfType<MapUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Throws InvalidCastException if the view model is not a MapUIViewModel.
            this.InitializeMapUI(((MapUIViewModel)(viewModel)));
        }
        
        public virtual MapUIViewModel CreateMapUI()
        {
            // The GUID string makes each created map UI's identifier unique.
            return ((MapUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new MapUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeMapUI(MapUIViewModel viewModel)
        {
            // Both signals are wired before Add, so any registered view model already routes its
            // commands here. Each assignment replaces a previously set Action.
            viewModel.SetupMapPiece.Action = new System.Action<SetupMapPieceCommand>(this.SetupMapPieceHandler);
            viewModel.CheckAndUnlockLevelGroup.Action = new System.Action<CheckAndUnlockLevelGroupCommand>(this.CheckAndUnlockLevelGroupHandler);
            this.MapUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.MapUIViewModelManager.Remove(viewModel);
        }
        
        /// <summary>
        /// Empty hook for the setup command; it receives null if the sender was not a
        /// MapUIViewModel.
        /// </summary>
        public virtual void SetupMapPiece(MapUIViewModel viewModel)
        {
        }
        
        public virtual void SetupMapPieceHandler(SetupMapPieceCommand command)
        {
            this.SetupMapPiece(command.Sender as MapUIViewModel);
        }
        
        public virtual void CheckAndUnlockLevelGroupHandler(CheckAndUnlockLevelGroupCommand command)
        {
            // Unlike SetupMapPieceHandler, this handler also forwards the bool payload that
            // ExecuteCheckAndUnlockLevelGroup stored in the command.
            this.CheckAndUnlockLevelGroup(command.Sender as MapUIViewModel, command.Argument);
        }
        
        /// <summary>
        /// Empty hook; arg is the Argument value copied from the command.
        /// </summary>
        public virtual void CheckAndUnlockLevelGroup(MapUIViewModel viewModel, bool arg)
        {
        }
    }
}
