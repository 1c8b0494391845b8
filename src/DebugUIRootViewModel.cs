/*
 * Holds a collection of view models and seven parameterless selection commands. Bind creates every
 * signal and then the collection, so until it runs each accessor returns null. Each ExecuteSelect
 * method sends a new empty command on its own signal. FillCommands reports all seven with a void
 * parameter type, in the order they are declared, after any base commands.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Debug overlay root that switches between the debug panels held in Collections.
    /// </summary>
    public class DebugUIRootViewModel : ViewModel
    {

        /// <summary>
        /// Typed as plain ViewModel, so any view model can be added. Nothing here stops the same
        /// instance from being added twice.
        /// </summary>
        private ModelCollection<ViewModel> _Collections;

        /// <summary>
        /// Each Select signal below is paired with its own command class and Execute method. No two
        /// commands share a signal.
        /// </summary>
        private Signal<SelectLuaConsoleCommand> _SelectLuaConsole;

        private Signal<SelectSequenceConsoleCommand> _SelectSequenceConsole;

        private Signal<SelectConvenienceCommand> _SelectConvenience;

        private Signal<SelectDashBoardCommand> _SelectDashBoard;

        private Signal<SelectDataCommand> _SelectData;

        private Signal<SelectDialogueCommand> _SelectDialogue;

        private Signal<SelectLevelSelectionCommand> _SelectLevelSelection;

        /// <summary>
        /// The aggregator is handed to the base. The signals and the collection are made later, in
        /// Bind.
        /// </summary>
        public DebugUIRootViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        /// <summary>
        /// The setter replaces the collection reference without copying items. FillProperties
        /// registers whatever the field holds at the moment it runs.
        /// </summary>
        public virtual ModelCollection<ViewModel> Collections
        {
            get
            {
                return this._Collections;
            }
            set
            {
                this._Collections = value;
            }
        }

        public virtual Signal<SelectLuaConsoleCommand> SelectLuaConsole
        {
            get
            {
                return this._SelectLuaConsole;
            }
            set
            {
                this._SelectLuaConsole = value;
            }
        }

        public virtual Signal<SelectSequenceConsoleCommand> SelectSequenceConsole
        {
            get
            {
                return this._SelectSequenceConsole;
            }
            set
            {
                this._SelectSequenceConsole = value;
            }
        }

        public virtual Signal<SelectConvenienceCommand> SelectConvenience
        {
            get
            {
                return this._SelectConvenience;
            }
            set
            {
                this._SelectConvenience = value;
            }
        }

        public virtual Signal<SelectDashBoardCommand> SelectDashBoard
        {
            get
            {
                return this._SelectDashBoard;
            }
            set
            {
                this._SelectDashBoard = value;
            }
        }

        public virtual Signal<SelectDataCommand> SelectData
        {
            get
            {
                return this._SelectData;
            }
            set
            {
                this._SelectData = value;
            }
        }

        public virtual Signal<SelectDialogueCommand> SelectDialogue
        {
            get
            {
                return this._SelectDialogue;
            }
            set
            {
                this._SelectDialogue = value;
            }
        }

        public virtual Signal<SelectLevelSelectionCommand> SelectLevelSelection
        {
            get
            {
                return this._SelectLevelSelection;
            }
            set
            {
                this._SelectLevelSelection = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            this.SelectLuaConsole = new Signal<SelectLuaConsoleCommand>(this);
            this.SelectSequenceConsole = new Signal<SelectSequenceConsoleCommand>(this);
            this.SelectConvenience = new Signal<SelectConvenienceCommand>(this);
            this.SelectDashBoard = new Signal<SelectDashBoardCommand>(this);
            this.SelectData = new Signal<SelectDataCommand>(this);
            this.SelectDialogue = new Signal<SelectDialogueCommand>(this);
            this.SelectLevelSelection = new Signal<SelectLevelSelectionCommand>(this);
            // Created last, after all seven signals. It starts empty and is replaced by a new
            // empty collection if Bind runs again.
            this._Collections = new ModelCollection<ViewModel>(this, "Collections");
        }

        public virtual void ExecuteSelectLuaConsole()
        {
            // Each call makes a new command with no fields, so two selections of the same panel
            // send separate but identical objects.
            this.SelectLuaConsole.OnNext(new SelectLuaConsoleCommand());
        }

        public virtual void ExecuteSelectSequenceConsole()
        {
            this.SelectSequenceConsole.OnNext(new SelectSequenceConsoleCommand());
        }

        public virtual void ExecuteSelectConvenience()
        {
            this.SelectConvenience.OnNext(new SelectConvenienceCommand());
        }

        public virtual void ExecuteSelectDashBoard()
        {
            this.SelectDashBoard.OnNext(new SelectDashBoardCommand());
        }

        public virtual void ExecuteSelectData()
        {
            this.SelectData.OnNext(new SelectDataCommand());
        }

        public virtual void ExecuteSelectDialogue()
        {
            this.SelectDialogue.OnNext(new SelectDialogueCommand());
        }

        public virtual void ExecuteSelectLevelSelection()
        {
            // Like the other six, this sends a new empty command per call. It throws if Bind has
            // not run, because the signal is still null.
            this.SelectLevelSelection.OnNext(new SelectLevelSelectionCommand());
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            // Base commands are added first, then the seven Select commands in declaration order.
            // Each uses void because its Execute method takes no argument.
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("SelectLuaConsole", SelectLuaConsole){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SelectSequenceConsole", SelectSequenceConsole){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SelectConvenience", SelectConvenience){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SelectDashBoard", SelectDashBoard){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SelectData", SelectData){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SelectDialogue", SelectDialogue){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SelectLevelSelection", SelectLevelSelection){ ParameterType = typeof(void)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // The second argument marks the entry as a collection. Both leading flags are set
            // here, as they are for no other property in these files, and the items are ViewModel
            // instances.
            list.Add(new ViewModelPropertyInfo(this._Collections, true, true, false, false));
        }
    }
}
