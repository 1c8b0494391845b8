/*
 * Defines the map popup view model, its two commands and the base class that holds a collection of
 * MapPieceViewModel items plus two signals. Bind creates the signals and the collection. Calling
 * ExecuteSetupMapPiece or ExecuteCheckAndUnlockLevelGroup before Bind therefore dereferences null.
 * The collection is saved and loaded only when the stream asks for deep serialization, and loading
 * replaces its contents rather than merging.
 */
namespace Welravia
{
    using Welravia;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using uFrame.Kernel;
    using uFrame.Kernel.Serialization;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;
    
    
    public class MapUIViewModel : MapUIViewModelBase
    {
        
        public MapUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
    
    /// <summary>
    /// Payload-free command; its handler uses only the Sender.
    /// </summary>
    public class SetupMapPieceCommand : ViewModelCommand
    {
        
        public SetupMapPieceCommand()
        {
        }
    }
    
    public class MapUIViewModelBase : BasePopupUIViewModel
    {
        
        /// <summary>
        /// Holds the map's pieces; it stays null until Bind creates it under the key
        /// "MapPieceCollection", which Read and Write also use.
        /// </summary>
        private ModelCollection<MapPieceViewModel> _MapPieceCollection;
        
        private Signal<SetupMapPieceCommand> _SetupMapPiece;

        private Signal<CheckAndUnlockLevelGroupCommand> _CheckAndUnlockLevelGroup;

        public MapUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual ModelCollection<MapPieceViewModel> MapPieceCollection
        {
            get
            {
                return this._MapPieceCollection;
            }
            set
            {
                this._MapPieceCollection = value;
            }
        }

        public virtual Signal<SetupMapPieceCommand> SetupMapPiece
        {
            get
            {
                return this._SetupMapPiece;
            }
            set
            {
                this._SetupMapPiece = value;
            }
        }

        public virtual Signal<CheckAndUnlockLevelGroupCommand> CheckAndUnlockLevelGroup
        {
            get
            {
                return this._CheckAndUnlockLevelGroup;
            }
            set
            {
                this._CheckAndUnlockLevelGroup = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            this.SetupMapPiece = new Signal<SetupMapPieceCommand>(this);
            this.CheckAndUnlockLevelGroup = new Signal<CheckAndUnlockLevelGroupCommand>(this);
            // The collection name matches the key used in Read and Write.
            this._MapPieceCollection = new ModelCollection<MapPieceViewModel>(this, "MapPieceCollection");
        }

        public virtual void ExecuteSetupMapPiece()
        {
            this.SetupMapPiece.OnNext(new SetupMapPieceCommand());
        }

        public virtual void ExecuteCheckAndUnlockLevelGroup(bool argument)
        {
            // The bool is carried in Argument, which the controller's handler copies into its hook
            // call.
            this.CheckAndUnlockLevelGroup.OnNext(new CheckAndUnlockLevelGroupCommand{ Argument = argument});
        }
        
        public override void Read(ISerializerStream stream)
        {
            base.Read(stream);
            // Only deep streams carry the collection; a shallow read leaves the current pieces
            // untouched.
            if (stream.DeepSerialize)
            {
                // Clearing first makes loading replace the contents: with 3 pieces present and 5
                // in the stream, the result holds 5, not 8.
                this.MapPieceCollection.Clear();
                this.MapPieceCollection.AddRange(stream.DeserializeObjectArray<MapPieceViewModel>("MapPieceCollection"));
            }
        }
        
        public override void Write(ISerializerStream stream)
        {
            base.Write(stream);
            // Mirrors Read: pieces are written only for deep serialization, so a shallow save does
            // not include them.
            if (stream.DeepSerialize)
            {
                stream.SerializeArray<MapPieceViewModel>("MapPieceCollection", this.MapPieceCollection);
            }
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("SetupMapPiece", SetupMapPiece){ ParameterType = typeof(void)});
            // typeof(bool) matches the type of CheckAndUnlockLevelGroupCommand.Argument.
            list.Add(new ViewModelCommandInfo("CheckAndUnlockLevelGroup", CheckAndUnlockLevelGroup){ ParameterType = typeof(bool)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // The first two flags are true for the collection, unlike every property entry in
            // MapPieceViewModelBase.
            list.Add(new ViewModelPropertyInfo(this._MapPieceCollection, true, true, false, false));
        }
    }
    
    /// <summary>
    /// Command whose only payload is a bool Argument, defaulting to false when not set.
    /// </summary>
    public class CheckAndUnlockLevelGroupCommand : ViewModelCommand
    {

        private bool _Argument;

        public CheckAndUnlockLevelGroupCommand()
        {
        }
        
        public bool Argument
        {
            get
            {
                return this._Argument;
            }
            set
            {
                this._Argument = value;
            }
        }
    }
}
