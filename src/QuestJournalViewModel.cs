/*
 * Defines the QuestJournal view model: a thin concrete class over a base that holds a sorted map
 * of int to int, the current quest order number, a collection of QuestJournalItem view models and
 * four command signals. Bind must run first, since it creates every signal and property object
 * that the accessors, Execute methods, Read and Write dereference. Execute methods push commands
 * into the signals for their subscribers. Read and Write persist only the order number and, on
 * deep serialization, the item collection, while FillCommands and FillProperties describe the
 * members to the framework.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.Attributes;
using uFrame.MVVM.ViewModels;


namespace Welravia
{
    public  class QuestJournalViewModel : QuestJournalViewModelBase
    {
        public QuestJournalViewModel(IEventAggregator aggregator) : base(aggregator) {}
	
    }
    
    
    public  class QuestJournalViewModelBase : BaseUIViewModel
    {
        
        /// <summary>
        /// Wraps a SortedDictionary, so enumerating UnlockedItemNumDict yields its int keys in
        /// ascending order.
        /// </summary>
        private P<System.Collections.Generic.SortedDictionary<int, int>> _UnlockedItemNumDictProperty;
        
        private P<int> _CurrentQuestGameOrderProperty;
        
        private ModelCollection<QuestJournalItemViewModel> _ItemCollection;
        
        private Signal<ReloadCommand> _Reload;
        
        private Signal<LoadQuestJournalItemsCommand> _LoadQuestJournalItems;
        
        private Signal<SetQuestJournalItemSaveDataCommand> _SetQuestJournalItemSaveData;
        
        private Signal<UnlockQuestJournalItemInfoCommand> _UnlockQuestJournalItemInfo;
        
        public QuestJournalViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
        
        public virtual P<System.Collections.Generic.SortedDictionary<int, int>> UnlockedItemNumDictProperty
        {
            get
            {
                return this._UnlockedItemNumDictProperty;
            }
            set
            {
                this._UnlockedItemNumDictProperty = value;
            }
        }
        
        public virtual P<int> CurrentQuestGameOrderProperty
        {
            get
            {
                return this._CurrentQuestGameOrderProperty;
            }
            set
            {
                this._CurrentQuestGameOrderProperty = value;
            }
        }
        
        /// <summary>
        /// Shortcut through the wrapper: throws NullReferenceException if used before Bind has
        /// created UnlockedItemNumDictProperty.
        /// </summary>
        public virtual System.Collections.Generic.SortedDictionary<int, int> UnlockedItemNumDict
        {
            get
            {
                return this.UnlockedItemNumDictProperty.Value;
            }
            set
            {
                this.UnlockedItemNumDictProperty.Value = value;
            }
        }
        
        public virtual int CurrentQuestGameOrder
        {
            get
            {
                return this.CurrentQuestGameOrderProperty.Value;
            }
            set
            {
                this.CurrentQuestGameOrderProperty.Value = value;
            }
        }
        
        public virtual ModelCollection<QuestJournalItemViewModel> ItemCollection
        {
            get
            {
                return this._ItemCollection;
            }
            set
            {
                this._ItemCollection = value;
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
        
        public virtual Signal<LoadQuestJournalItemsCommand> LoadQuestJournalItems
        {
            get
            {
                return this._LoadQuestJournalItems;
            }
            set
            {
                this._LoadQuestJournalItems = value;
            }
        }
        
        public virtual Signal<SetQuestJournalItemSaveDataCommand> SetQuestJournalItemSaveData
        {
            get
            {
                return this._SetQuestJournalItemSaveData;
            }
            set
            {
                this._SetQuestJournalItemSaveData = value;
            }
        }
        
        public virtual Signal<UnlockQuestJournalItemInfoCommand> UnlockQuestJournalItemInfo
        {
            get
            {
                return this._UnlockQuestJournalItemInfo;
            }
            set
            {
                this._UnlockQuestJournalItemInfo = value;
            }
        }
        
        /// <summary>
        /// base.Bind runs first, then the signals are created with this view model as their owner
        /// and each property wrapper gets a name; for CurrentQuestGameOrder and ItemCollection
        /// those names match the keys Read and Write use.
        /// </summary>
        public override void Bind()
        {
            base.Bind();
            this.Reload = new Signal<ReloadCommand>(this);
            this.LoadQuestJournalItems = new Signal<LoadQuestJournalItemsCommand>(this);
            this.SetQuestJournalItemSaveData = new Signal<SetQuestJournalItemSaveDataCommand>(this);
            this.UnlockQuestJournalItemInfo = new Signal<UnlockQuestJournalItemInfoCommand>(this);
            this._UnlockedItemNumDictProperty = new P<System.Collections.Generic.SortedDictionary<int, int>>(this, "UnlockedItemNumDict");
            this._CurrentQuestGameOrderProperty = new P<int>(this, "CurrentQuestGameOrder");
            this._ItemCollection = new ModelCollection<QuestJournalItemViewModel>(this, "ItemCollection");
        }
        
        /// <summary>
        /// Each of these three sends a fresh, empty command object, so subscribers receive no
        /// payload beyond the command itself.
        /// </summary>
        public virtual void ExecuteReload()
        {
            this.Reload.OnNext(new ReloadCommand());
        }
        
        public virtual void ExecuteLoadQuestJournalItems()
        {
            this.LoadQuestJournalItems.OnNext(new LoadQuestJournalItemsCommand());
        }
        
        public virtual void ExecuteSetQuestJournalItemSaveData()
        {
            this.SetQuestJournalItemSaveData.OnNext(new SetQuestJournalItemSaveDataCommand());
        }
        
        /// <summary>
        /// Unlike the other three, the caller supplies the command, which is forwarded unchanged to
        /// UnlockQuestJournalItemInfo.
        /// </summary>
        public virtual void Execute(UnlockQuestJournalItemInfoCommand argument)
        {
            this.UnlockQuestJournalItemInfo.OnNext(argument);
        }
        
        /// <summary>
        /// Mirrors Write step by step: base state, then CurrentQuestGameOrder, then the items only
        /// for a deep stream; UnlockedItemNumDict is not touched.
        /// </summary>
        public override void Read(uFrame.Kernel.Serialization.ISerializerStream stream)
        {
            base.Read(stream);
            this.CurrentQuestGameOrder = stream.DeserializeInt("CurrentQuestGameOrder");
            if (stream.DeepSerialize)
            {
                // Clearing before AddRange makes a read replace the collection: 3 held items plus
                // 2 deserialized leave 2, not 5.
                this.ItemCollection.Clear();
                this.ItemCollection.AddRange(stream.DeserializeObjectArray<QuestJournalItemViewModel>("ItemCollection"));
            }
        }
        
        /// <summary>
        /// Shallow streams store only the order number; the items go out as an array under
        /// "ItemCollection", the key Read expects.
        /// </summary>
        public override void Write(uFrame.Kernel.Serialization.ISerializerStream stream)
        {
            base.Write(stream);
            stream.SerializeInt("CurrentQuestGameOrder", this.CurrentQuestGameOrder);
            if (stream.DeepSerialize)
            {
                stream.SerializeArray<QuestJournalItemViewModel>("ItemCollection", this.ItemCollection);
            }
        }
        
        /// <summary>
        /// ParameterType typeof(void) marks the three parameterless commands; only
        /// UnlockQuestJournalItemInfo declares a typed argument, matching its Execute overload.
        /// </summary>
        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("Reload", Reload){ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("LoadQuestJournalItems", LoadQuestJournalItems){ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("SetQuestJournalItemSaveData", SetQuestJournalItemSaveData){ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("UnlockQuestJournalItemInfo", UnlockQuestJournalItemInfo){ParameterType = typeof(UnlockQuestJournalItemInfoCommand)});
        }
        
        /// <summary>
        /// The first two flags are true only for ItemCollection, setting it apart from the two
        /// scalar properties.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._UnlockedItemNumDictProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._CurrentQuestGameOrderProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._ItemCollection, true, true, false, false));
        }
    }
}
