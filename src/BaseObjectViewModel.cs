/*
 * Holds a world object's observable name, type and status, plus one command for changing the
 * status, in uFrame's view-model shape. Every backing field stays null until Bind runs, so the
 * plain Name, ObjectType and ObjectStatus accessors throw a NullReferenceException before then.
 * FillCommands and FillProperties report these members to uFrame, each after the base class has
 * added its own.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// A world object (item, portal, tile, character) set up from the dialogue database actor named
    /// by Name, with its type and status.
    /// </summary>
    public class BaseObjectViewModel : ViewModel
    {

        /// <summary>
        /// Created in Bind under the property name "Name". Until then, the Name accessors
        /// dereference null.
        /// </summary>
        private P<string> _NameProperty;

        private P<ObjectType> _ObjectTypeProperty;

        private P<ObjectStatus> _ObjectStatusProperty;

        /// <summary>
        /// Created in Bind with this view model as its owner. ExecuteSetObjectStatus publishes
        /// through it.
        /// </summary>
        private Signal<SetObjectStatusCommand> _SetObjectStatus;

        public BaseObjectViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<string> NameProperty
        {
            get
            {
                return this._NameProperty;
            }
            set
            {
                // Swaps the holder reference only. The value in the old holder is not copied into
                // the new one.
                this._NameProperty = value;
            }
        }

        public virtual P<ObjectType> ObjectTypeProperty
        {
            get
            {
                return this._ObjectTypeProperty;
            }
            set
            {
                this._ObjectTypeProperty = value;
            }
        }

        public virtual P<ObjectStatus> ObjectStatusProperty
        {
            get
            {
                return this._ObjectStatusProperty;
            }
            set
            {
                this._ObjectStatusProperty = value;
            }
        }

        /// <summary>
        /// The actor name looked up in the dialogue database; the object controller sets it from the
        /// GameObject's name.
        /// </summary>
        public virtual string Name
        {
            get
            {
                // Reads through NameProperty, so this throws if called before Bind or after
                // NameProperty has been set to null.
                return this.NameProperty.Value;
            }
            set
            {
                this.NameProperty.Value = value;
            }
        }

        public virtual ObjectType ObjectType
        {
            get
            {
                return this.ObjectTypeProperty.Value;
            }
            set
            {
                this.ObjectTypeProperty.Value = value;
            }
        }

        public virtual ObjectStatus ObjectStatus
        {
            get
            {
                return this.ObjectStatusProperty.Value;
            }
            set
            {
                this.ObjectStatusProperty.Value = value;
            }
        }

        public virtual Signal<SetObjectStatusCommand> SetObjectStatus
        {
            get
            {
                return this._SetObjectStatus;
            }
            set
            {
                this._SetObjectStatus = value;
            }
        }

        public override void Bind()
        {
            // Base binding runs first. Subclasses such as the player and portal view models also
            // call this first, so these members exist before theirs are made.
            base.Bind();
            this.SetObjectStatus = new Signal<SetObjectStatusCommand>(this);
            // The string passed to each P matches the C# property name, as the generated pattern
            // requires.
            this._NameProperty = new P<string>(this, "Name");
            this._ObjectTypeProperty = new P<ObjectType>(this, "ObjectType");
            this._ObjectStatusProperty = new P<ObjectStatus>(this, "ObjectStatus");
        }

        /// <summary>
        /// The status travels in the command's Argument to the object controller's SetObjectStatus.
        /// </summary>
        public virtual void ExecuteSetObjectStatus(ObjectStatus argument)
        {
            // Each call wraps the status in a new command object, so subscribers get a fresh
            // instance every time.
            this.SetObjectStatus.OnNext(new SetObjectStatusCommand{ Argument = argument});
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            // ParameterType is ObjectStatus rather than the command type, because
            // ExecuteSetObjectStatus takes the bare status and builds the command itself.
            list.Add(new ViewModelCommandInfo("SetObjectStatus", SetObjectStatus){ ParameterType = typeof(ObjectStatus)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._NameProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._ObjectTypeProperty, false, false, true, false));
            list.Add(new ViewModelPropertyInfo(this._ObjectStatusProperty, false, false, true, false));
        }
    }
}
