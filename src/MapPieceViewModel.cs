/*
 * Defines the map piece view model, its payload-free SelectMapPieceCommand, and the base class
 * that holds the state. The base keeps five observable properties: the player-here flag, the level
 * group, the world group, the binding-finished flag and the unlocked flag. It also keeps one
 * command signal. Bind creates all of them, so no accessor may be used before Bind has run. Read
 * and Write persist the five values under matching string keys, with the enums stored as ints.
 * FillCommands and FillProperties list the signal and the properties for the framework.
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
    
    
    /// <summary>
    /// Concrete map piece type that the controller builds in CreateEmpty and casts to in
    /// Initialize.
    /// </summary>
    public class MapPieceViewModel : MapPieceViewModelBase
    {
        
        public MapPieceViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
    
    /// <summary>
    /// Carries no data of its own; the handler relies only on the command's Sender.
    /// </summary>
    public class SelectMapPieceCommand : ViewModelCommand
    {
        
        public SelectMapPieceCommand()
        {
        }
    }
    
    public class MapPieceViewModelBase : ViewModel
    {
        
        /// <summary>
        /// Each P&lt;&gt; field and the signal stay null until Bind assigns them, so the
        /// plain-value accessors below throw NullReferenceException if they are used earlier.
        /// </summary>
        private P<bool> _IsPlayerHereProperty;
        
        private P<LevelGroup> _LevelGroupProperty;
        
        private P<WorldGroup> _WorldGroupProperty;
        
        private P<bool> _IsUFrameBindingFinishedProperty;
        
        private P<bool> _IsUnlockedProperty;

        private Signal<SelectMapPieceCommand> _SelectMapPiece;

        public MapPieceViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<bool> IsPlayerHereProperty
        {
            get
            {
                return this._IsPlayerHereProperty;
            }
            set
            {
                this._IsPlayerHereProperty = value;
            }
        }

        public virtual P<LevelGroup> LevelGroupProperty
        {
            get
            {
                return this._LevelGroupProperty;
            }
            set
            {
                this._LevelGroupProperty = value;
            }
        }

        public virtual P<WorldGroup> WorldGroupProperty
        {
            get
            {
                return this._WorldGroupProperty;
            }
            set
            {
                this._WorldGroupProperty = value;
            }
        }

        public virtual P<bool> IsUFrameBindingFinishedProperty
        {
            get
            {
                return this._IsUFrameBindingFinishedProperty;
            }
            set
            {
                this._IsUFrameBindingFinishedProperty = value;
            }
        }

        public virtual P<bool> IsUnlockedProperty
        {
            get
            {
                return this._IsUnlockedProperty;
            }
            set
            {
                this._IsUnlockedProperty = value;
            }
        }
        
        /// <summary>
        /// Reads and writes go through the wrapper's Value, not through a field of their own.
        /// </summary>
        public virtual bool IsPlayerHere
        {
            get
            {
                return this.IsPlayerHereProperty.Value;
            }
            set
            {
                this.IsPlayerHereProperty.Value = value;
            }
        }
        
        /// <summary>
        /// Enum-valued; saved as its int value by Write and restored by a cast in Read.
        /// </summary>
        public virtual LevelGroup LevelGroup
        {
            get
            {
                return this.LevelGroupProperty.Value;
            }
            set
            {
                this.LevelGroupProperty.Value = value;
            }
        }
        
        public virtual WorldGroup WorldGroup
        {
            get
            {
                return this.WorldGroupProperty.Value;
            }
            set
            {
                this.WorldGroupProperty.Value = value;
            }
        }
        
        public virtual bool IsUFrameBindingFinished
        {
            get
            {
                return this.IsUFrameBindingFinishedProperty.Value;
            }
            set
            {
                this.IsUFrameBindingFinishedProperty.Value = value;
            }
        }
        
        public virtual bool IsUnlocked
        {
            get
            {
                return this.IsUnlockedProperty.Value;
            }
            set
            {
                this.IsUnlockedProperty.Value = value;
            }
        }

        public virtual Signal<SelectMapPieceCommand> SelectMapPiece
        {
            get
            {
                return this._SelectMapPiece;
            }
            set
            {
                this._SelectMapPiece = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // The signal is created before the properties, and the name given to each P<> matches
            // the key used for it in Read and Write.
            this.SelectMapPiece = new Signal<SelectMapPieceCommand>(this);
            this._IsPlayerHereProperty = new P<bool>(this, "IsPlayerHere");
            this._LevelGroupProperty = new P<LevelGroup>(this, "LevelGroup");
            this._WorldGroupProperty = new P<WorldGroup>(this, "WorldGroup");
            this._IsUFrameBindingFinishedProperty = new P<bool>(this, "IsUFrameBindingFinished");
            this._IsUnlockedProperty = new P<bool>(this, "IsUnlocked");
        }

        public virtual void ExecuteSelectMapPiece()
        {
            // Each call sends a new command with no payload on the signal, whose Action the
            // controller sets in InitializeMapPiece.
            this.SelectMapPiece.OnNext(new SelectMapPieceCommand());
        }
        
        public override void Read(ISerializerStream stream)
        {
            base.Read(stream);
            // Keys must match the ones Write uses. A missing or renamed key breaks the round trip.
            this.IsPlayerHere = stream.DeserializeBool("IsPlayerHere");
            // The int is cast to the enum without a range check, so a stored 7 becomes
            // (LevelGroup)7 even if no member has that value.
            this.LevelGroup = ((Welravia.LevelGroup)(stream.DeserializeInt("LevelGroup")));
            this.WorldGroup = ((Welravia.WorldGroup)(stream.DeserializeInt("WorldGroup")));
            this.IsUFrameBindingFinished = stream.DeserializeBool("IsUFrameBindingFinished");
            this.IsUnlocked = stream.DeserializeBool("IsUnlocked");
        }
        
        public override void Write(ISerializerStream stream)
        {
            base.Write(stream);
            stream.SerializeBool("IsPlayerHere", this.IsPlayerHere);
            // Enums are written as their underlying int, so renumbering LevelGroup or WorldGroup
            // members changes how saved data loads.
            stream.SerializeInt("LevelGroup", ((int)(this.LevelGroup)));
            stream.SerializeInt("WorldGroup", ((int)(this.WorldGroup)));
            stream.SerializeBool("IsUFrameBindingFinished", this.IsUFrameBindingFinished);
            stream.SerializeBool("IsUnlocked", this.IsUnlocked);
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            // typeof(void) marks the command as taking no argument, matching the parameterless
            // ExecuteSelectMapPiece.
            list.Add(new ViewModelCommandInfo("SelectMapPiece", SelectMapPiece){ ParameterType = typeof(void)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._IsPlayerHereProperty, false, false, false, false));
            // The third flag is set only on the two enum-typed properties; the three bool
            // properties pass false for every flag.
            list.Add(new ViewModelPropertyInfo(this._LevelGroupProperty, false, false, true, false));
            list.Add(new ViewModelPropertyInfo(this._WorldGroupProperty, false, false, true, false));
            list.Add(new ViewModelPropertyInfo(this._IsUFrameBindingFinishedProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._IsUnlockedProperty, false, false, false, false));
        }
    }
}
