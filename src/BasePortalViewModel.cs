/*
 * Adds four members to the world-object view model: an unlock flag, a portal type, a collection of
 * LevelInfo and a parameterless SetupNextLevel command. All four are created in Bind after the
 * base members, so reading any of them before Bind yields null or throws. The command carries no
 * data, so ExecuteSetupNextLevel takes no argument and FillCommands reports its parameter type as
 * void.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// A portal to other levels. Inner portals list their target levels in NextLevelCollections.
    /// </summary>
    public class BasePortalViewModel : BaseObjectViewModel
    {

        /// <summary>
        /// Null until Bind. The IsUnlocked accessors throw a NullReferenceException before then.
        /// </summary>
        private P<bool> _IsUnlockedProperty;

        /// <summary>
        /// Reported to uFrame under the name "Type", which is also the C# property name.
        /// </summary>
        private P<PortalType> _TypeProperty;

        /// <summary>
        /// Filled by the controller's SetupNextLevel; never cleared there.
        /// </summary>
        private ModelCollection<LevelInfo> _NextLevelCollections;

        private Signal<SetupNextLevelCommand> _SetupNextLevel;

        public BasePortalViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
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

        public virtual P<PortalType> TypeProperty
        {
            get
            {
                return this._TypeProperty;
            }
            set
            {
                this._TypeProperty = value;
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

        public virtual PortalType Type
        {
            get
            {
                return this.TypeProperty.Value;
            }
            set
            {
                this.TypeProperty.Value = value;
            }
        }

        /// <summary>
        /// Assigning a new collection swaps the reference only. The setter does not copy items from
        /// the old collection.
        /// </summary>
        public virtual ModelCollection<LevelInfo> NextLevelCollections
        {
            get
            {
                return this._NextLevelCollections;
            }
            set
            {
                this._NextLevelCollections = value;
            }
        }

        public virtual Signal<SetupNextLevelCommand> SetupNextLevel
        {
            get
            {
                return this._SetupNextLevel;
            }
            set
            {
                this._SetupNextLevel = value;
            }
        }

        public override void Bind()
        {
            // Base members come first, so Name, ObjectType and ObjectStatus already exist when the
            // portal's own members are created.
            base.Bind();
            this.SetupNextLevel = new Signal<SetupNextLevelCommand>(this);
            this._IsUnlockedProperty = new P<bool>(this, "IsUnlocked");
            this._TypeProperty = new P<PortalType>(this, "Type");
            // Starts empty every time Bind runs, replacing any earlier collection together with
            // its items.
            this._NextLevelCollections = new ModelCollection<LevelInfo>(this, "NextLevelCollections");
        }

        public virtual void ExecuteSetupNextLevel()
        {
            // Sends a new empty command on every call.
            this.SetupNextLevel.OnNext(new SetupNextLevelCommand());
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("SetupNextLevel", SetupNextLevel){ ParameterType = typeof(void)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._IsUnlockedProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._TypeProperty, false, false, true, false));
            // The third argument marks this entry as a collection, unlike IsUnlocked and Type
            // above it.
            list.Add(new ViewModelPropertyInfo(this._NextLevelCollections, false, true, false, false));
        }
    }
}
