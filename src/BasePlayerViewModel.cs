/*
 * Extends the world-object view model with an observable CharacterType and two command signals,
 * all created in Bind after the base members. The character-type command is passed through exactly
 * as the caller built it. The status-with-effect command is built here from a bare ObjectStatus,
 * so uFrame is told different parameter types for the two.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// The playable character; it switches character type and sets its status with an effect.
    /// </summary>
    public class BasePlayerViewModel : BaseObjectViewModel
    {

        /// <summary>
        /// Null until Bind. The CharacterType getter and setter both dereference it.
        /// </summary>
        private P<FellowName> _CharacterTypeProperty;

        private Signal<SetPlayerCharacterTypeCommand> _SetPlayerCharacterType;

        private Signal<SetObjectStatusWithEffectCommand> _SetObjectStatusWithEffect;

        public BasePlayerViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<FellowName> CharacterTypeProperty
        {
            get
            {
                return this._CharacterTypeProperty;
            }
            set
            {
                this._CharacterTypeProperty = value;
            }
        }

        /// <summary>
        /// Throws a NullReferenceException before Bind, because both accessors go through
        /// CharacterTypeProperty.
        /// </summary>
        public virtual FellowName CharacterType
        {
            get
            {
                return this.CharacterTypeProperty.Value;
            }
            set
            {
                this.CharacterTypeProperty.Value = value;
            }
        }

        public virtual Signal<SetPlayerCharacterTypeCommand> SetPlayerCharacterType
        {
            get
            {
                return this._SetPlayerCharacterType;
            }
            set
            {
                this._SetPlayerCharacterType = value;
            }
        }

        public virtual Signal<SetObjectStatusWithEffectCommand> SetObjectStatusWithEffect
        {
            get
            {
                return this._SetObjectStatusWithEffect;
            }
            set
            {
                this._SetObjectStatusWithEffect = value;
            }
        }

        public override void Bind()
        {
            // base.Bind() first builds Name, ObjectType, ObjectStatus and the SetObjectStatus
            // signal, so both status commands exist once this returns.
            base.Bind();
            this.SetPlayerCharacterType = new Signal<SetPlayerCharacterTypeCommand>(this);
            this.SetObjectStatusWithEffect = new Signal<SetObjectStatusWithEffectCommand>(this);
            this._CharacterTypeProperty = new P<FellowName>(this, "CharacterType");
        }

        /// <summary>
        /// Forwards the caller's command, with its CharacterType, to the controller's handler.
        /// </summary>
        public virtual void Execute(SetPlayerCharacterTypeCommand argument)
        {
            // The same command object is sent, so any fields the caller set on it reach
            // subscribers unchanged.
            this.SetPlayerCharacterType.OnNext(argument);
        }

        public virtual void ExecuteSetObjectStatusWithEffect(ObjectStatus argument)
        {
            // Unlike Execute above, a fresh command is made for each call, with the status placed
            // in Argument.
            this.SetObjectStatusWithEffect.OnNext(new SetObjectStatusWithEffectCommand{ Argument = argument});
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            // ParameterType is the command type itself, because Execute takes the whole command
            // rather than a value to wrap.
            list.Add(new ViewModelCommandInfo("SetPlayerCharacterType", SetPlayerCharacterType){ ParameterType = typeof(SetPlayerCharacterTypeCommand)});
            list.Add(new ViewModelCommandInfo("SetObjectStatusWithEffect", SetObjectStatusWithEffect){ ParameterType = typeof(ObjectStatus)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // Appended after the base entries, so the full list is Name, ObjectType, ObjectStatus,
            // CharacterType.
            list.Add(new ViewModelPropertyInfo(this._CharacterTypeProperty, false, false, true, false));
        }
    }
}
