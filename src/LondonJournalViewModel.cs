/*
 * View model for the journal screen that keeps the selected item and the per-chapter item index
 * lists as observable P values and exposes eight command signals. Bind creates every signal and
 * both P objects. The Execute methods push a command through the matching signal with OnNext, and
 * FillCommands and FillProperties list the signals and properties by name. Seven commands are made
 * fresh with no payload; the unlock command is the only one the caller hands in. The Execute
 * methods and plain properties dereference fields that Bind sets, so Bind must run first.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Journal screen with items grouped by chapter.
    /// </summary>
    public class LondonJournalViewModel : BaseUIViewModel
    {

        private P<int> _SelectedItemProperty;

        /// <summary>
        /// The outer index is the chapter and each inner list holds that chapter's item indexes, so
        /// ItemIndexByChapterList[1][0] is the first item index of the second chapter.
        /// </summary>
        private P<List<List<int>>> _ItemIndexByChapterListProperty;

        /// <summary>
        /// Each signal field stays null until Bind replaces it with a Signal owned by this view
        /// model.
        /// </summary>
        private Signal<SaveCommand> _Save;

        private Signal<LoadCommand> _Load;

        private Signal<ReloadCommand> _Reload;

        private Signal<LoadLondonJournalItemsCommand> _LoadLondonJournalItems;

        private Signal<ResetLondonJournalItemsCommand> _ResetLondonJournalItems;

        private Signal<LoadLondonJournalItemHintInfoCommand> _LoadLondonJournalItemHintInfo;

        /// <summary>
        /// This is the only signal whose command carries data from the caller; see
        /// Execute(UnlockLondonJournalItemCommand).
        /// </summary>
        private Signal<UnlockLondonJournalItemCommand> _UnlockLondonJournalItem;

        private Signal<RestoreLondonJournalItemCommand> _RestoreLondonJournalItem;

        public LondonJournalViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        /// <summary>
        /// The setter replaces the whole P object and does not copy its current value.
        /// </summary>
        public virtual P<int> SelectedItemProperty
        {
            get
            {
                return this._SelectedItemProperty;
            }
            set
            {
                this._SelectedItemProperty = value;
            }
        }

        public virtual P<List<List<int>>> ItemIndexByChapterListProperty
        {
            get
            {
                return this._ItemIndexByChapterListProperty;
            }
            set
            {
                this._ItemIndexByChapterListProperty = value;
            }
        }

        /// <summary>
        /// Goes through SelectedItemProperty, so it uses whichever P object that property returns
        /// at the time.
        /// </summary>
        public virtual int SelectedItem
        {
            get
            {
                return this.SelectedItemProperty.Value;
            }
            set
            {
                this.SelectedItemProperty.Value = value;
            }
        }

        /// <summary>
        /// Item indexes per chapter. The view hands over its own list, not a copy.
        /// </summary>
        public virtual List<List<int>> ItemIndexByChapterList
        {
            get
            {
                return this.ItemIndexByChapterListProperty.Value;
            }
            set
            {
                // Assigning a new list replaces the Value, but changing an inner list in place
                // does not go through this setter.
                this.ItemIndexByChapterListProperty.Value = value;
            }
        }

        public virtual Signal<SaveCommand> Save
        {
            get
            {
                return this._Save;
            }
            set
            {
                this._Save = value;
            }
        }

        public virtual Signal<LoadCommand> Load
        {
            get
            {
                return this._Load;
            }
            set
            {
                this._Load = value;
            }
        }

        public virtual Signal<ReloadCommand> Reload
        {
            get
            {
                return this._Reload;
            }
            set
            {
                this._Reload = value;
            }
        }

        public virtual Signal<LoadLondonJournalItemsCommand> LoadLondonJournalItems
        {
            get
            {
                return this._LoadLondonJournalItems;
            }
            set
            {
                this._LoadLondonJournalItems = value;
            }
        }

        public virtual Signal<ResetLondonJournalItemsCommand> ResetLondonJournalItems
        {
            get
            {
                return this._ResetLondonJournalItems;
            }
            set
            {
                this._ResetLondonJournalItems = value;
            }
        }

        public virtual Signal<LoadLondonJournalItemHintInfoCommand> LoadLondonJournalItemHintInfo
        {
            get
            {
                return this._LoadLondonJournalItemHintInfo;
            }
            set
            {
                this._LoadLondonJournalItemHintInfo = value;
            }
        }

        public virtual Signal<UnlockLondonJournalItemCommand> UnlockLondonJournalItem
        {
            get
            {
                return this._UnlockLondonJournalItem;
            }
            set
            {
                this._UnlockLondonJournalItem = value;
            }
        }

        public virtual Signal<RestoreLondonJournalItemCommand> RestoreLondonJournalItem
        {
            get
            {
                return this._RestoreLondonJournalItem;
            }
            set
            {
                this._RestoreLondonJournalItem = value;
            }
        }

        public override void Bind()
        {
            // The base class binds first. The signals and the two P objects are created next, so
            // anything that reads them before this point sees null.
            base.Bind();
            // Signals are assigned through their virtual properties, but the P values below are
            // written straight to their fields. An override of a signal property therefore sees
            // this assignment, while an override of SelectedItemProperty does not.
            this.Save = new Signal<SaveCommand>(this);
            this.Load = new Signal<LoadCommand>(this);
            this.Reload = new Signal<ReloadCommand>(this);
            this.LoadLondonJournalItems = new Signal<LoadLondonJournalItemsCommand>(this);
            this.ResetLondonJournalItems = new Signal<ResetLondonJournalItemsCommand>(this);
            this.LoadLondonJournalItemHintInfo = new Signal<LoadLondonJournalItemHintInfoCommand>(this);
            this.UnlockLondonJournalItem = new Signal<UnlockLondonJournalItemCommand>(this);
            this.RestoreLondonJournalItem = new Signal<RestoreLondonJournalItemCommand>(this);
            // The name passed matches the plain property, SelectedItem.
            this._SelectedItemProperty = new P<int>(this, "SelectedItem");
            this._ItemIndexByChapterListProperty = new P<List<List<int>>>(this, "ItemIndexByChapterList");
        }

        /// <summary>
        /// Each call makes a new command object, so no state carries over from one call to the
        /// next.
        /// </summary>
        public virtual void ExecuteSave()
        {
            this.Save.OnNext(new SaveCommand());
        }

        public virtual void ExecuteLoad()
        {
            this.Load.OnNext(new LoadCommand());
        }

        public virtual void ExecuteReload()
        {
            this.Reload.OnNext(new ReloadCommand());
        }

        public virtual void ExecuteLoadLondonJournalItems()
        {
            this.LoadLondonJournalItems.OnNext(new LoadLondonJournalItemsCommand());
        }

        public virtual void ExecuteResetLondonJournalItems()
        {
            this.ResetLondonJournalItems.OnNext(new ResetLondonJournalItemsCommand());
        }

        public virtual void ExecuteLoadLondonJournalItemHintInfo()
        {
            this.LoadLondonJournalItemHintInfo.OnNext(new LoadLondonJournalItemHintInfoCommand());
        }

        /// <summary>
        /// Unlike the others, this takes the command from the caller and is named plain Execute, so
        /// the overload is chosen by the argument's type. The argument is passed on unchanged.
        /// </summary>
        public virtual void Execute(UnlockLondonJournalItemCommand argument)
        {
            this.UnlockLondonJournalItem.OnNext(argument);
        }

        public virtual void ExecuteRestoreLondonJournalItem()
        {
            this.RestoreLondonJournalItem.OnNext(new RestoreLondonJournalItemCommand());
        }

        /// <summary>
        /// Each entry pairs a command name with its signal. ParameterType is void for the seven
        /// commands without a payload and is the command type for the unlock command.
        /// </summary>
        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("Save", Save){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("Load", Load){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("Reload", Reload){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("LoadLondonJournalItems", LoadLondonJournalItems){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("ResetLondonJournalItems", ResetLondonJournalItems){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("LoadLondonJournalItemHintInfo", LoadLondonJournalItemHintInfo){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("UnlockLondonJournalItem", UnlockLondonJournalItem){ ParameterType = typeof(UnlockLondonJournalItemCommand)});
            list.Add(new ViewModelCommandInfo("RestoreLondonJournalItem", RestoreLondonJournalItem){ ParameterType = typeof(void)});
        }

        /// <summary>
        /// Adds the two P fields, which are null entries if this runs before Bind.
        /// </summary>
        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._SelectedItemProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._ItemIndexByChapterListProperty, false, false, false, false));
        }
    }
}
