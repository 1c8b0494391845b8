/*
 * Connects a quest journal UI view to its QuestJournalViewModel. During initialization, values set
 * in the inspector are written into the view model's UnlockedItemNumDict and
 * CurrentQuestGameOrder. Bind then optionally subscribes CurrentQuestGameOrderChanged to the order
 * property. The Execute methods push command objects into the view model's command streams, with
 * the view model stamped as Sender; subclasses override the virtual hooks to react.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UniRx;
using UnityEngine.Serialization;
using uFrame.MVVM;
using uFrame.MVVM.Attributes;
using uFrame.MVVM.ViewModels;
using uFrame.MVVM.Services;
using uFrame.MVVM.Bindings;


namespace Welravia
{
    public class QuestJournalUIViewBase : BaseUIView
    {

        /// <summary>
        /// Assigned straight to the view model's UnlockedItemNumDict in InitializeViewModel, so the
        /// view model receives this dictionary reference, or null if it is unset.
        /// </summary>
        [UFGroup("View Model Properties")]
        [SerializeField]
        [HideInInspector]
        public SortedDictionary<System.Int32,System.Int32> _UnlockedItemNumDict;
        
        [SerializeField]
        [HideInInspector()]
        [UFGroup("View Model Properties")]
        public System.Int32 _CurrentQuestGameOrder;
        
        /// <summary>
        /// Passed as the third argument of BindProperty in Bind; FormerlySerializedAs keeps data
        /// saved under the older lowercase field name.
        /// </summary>
        [FormerlySerializedAs("_CurrentQuestGameOrderonlyWhenChanged")]
        [SerializeField]
        [HideInInspector]
        [UFGroup("CurrentQuestGameOrder")]
        protected System.Boolean _CurrentQuestGameOrderOnlyWhenChanged;
        
        /// <summary>
        /// When false, Bind never subscribes, so CurrentQuestGameOrderChanged is not driven by the
        /// view model's property.
        /// </summary>
        [UFToggleGroup("CurrentQuestGameOrder")]
        [HideInInspector]
        public Boolean _BindCurrentQuestGameOrder = true;

        public override string DefaultIdentifier
        {
            get
            {
                return base.DefaultIdentifier;
            }
        }
        public override Type ViewModelType
        {
            get
            {
                return typeof (QuestJournalViewModel );
            }
        }
        /// <summary>
        /// A hard cast, so a bound view model of any other type throws InvalidCastException rather
        /// than returning null.
        /// </summary>
        public QuestJournalViewModel QuestJournal
        {
            get
            {
                return (QuestJournalViewModel)ViewModelObject;
            }
        }
        /// <summary>
        /// The base initialization runs first, then the inspector values overwrite both view model
        /// properties.
        /// </summary>
        protected override void InitializeViewModel(ViewModel model)
        {
            base.InitializeViewModel(model);
            var viewModel = (QuestJournalViewModel)model;
            viewModel.UnlockedItemNumDict = this._UnlockedItemNumDict;
            viewModel.CurrentQuestGameOrder = this._CurrentQuestGameOrder;
        }
        public override void Bind()
        {
            base.Bind();

            if (_BindCurrentQuestGameOrder)
            {
                this.BindProperty(QuestJournal.CurrentQuestGameOrderProperty, CurrentQuestGameOrderChanged,
                    _CurrentQuestGameOrderOnlyWhenChanged);
            }

        }
        /// <summary>
        /// Empty hook that subclasses override to react to a new quest order value.
        /// </summary>
        public virtual void CurrentQuestGameOrderChanged ( System.Int32 arg1)
        {
        }
        /// <summary>
        /// The parameterless Execute variants build a fresh command; the overloads below take a
        /// caller-built command and overwrite its Sender before publishing it.
        /// </summary>
        public virtual void ExecuteReload ()
        {
            var command = new ReloadCommand();
            command.Sender = QuestJournal;
            QuestJournal.Reload.OnNext(command);
        }
        public virtual void ExecuteLoadQuestJournalItems ()
        {
            var command = new LoadQuestJournalItemsCommand();
            command.Sender = QuestJournal;
            QuestJournal.LoadQuestJournalItems.OnNext(command);
        }
        public virtual void ExecuteSetQuestJournalItemSaveData ()
        {
            var command = new SetQuestJournalItemSaveDataCommand();
            command.Sender = QuestJournal;
            QuestJournal.SetQuestJournalItemSaveData.OnNext(command);
        }
        public virtual void ExecuteReload (ReloadCommand command)
        {
            command.Sender = QuestJournal;
            QuestJournal.Reload.OnNext(command);
        }
        public virtual void ExecuteLoadQuestJournalItems (LoadQuestJournalItemsCommand command)
        {
            command.Sender = QuestJournal;
            QuestJournal.LoadQuestJournalItems.OnNext(command);
        }
        public virtual void ExecuteSetQuestJournalItemSaveData (SetQuestJournalItemSaveDataCommand command)
        {
            command.Sender = QuestJournal;
            QuestJournal.SetQuestJournalItemSaveData.OnNext(command);
        }
        /// <summary>
        /// Unlike the other commands, this one has only the overload taking a prepared command.
        /// </summary>
        public virtual void ExecuteUnlockQuestJournalItemInfo (UnlockQuestJournalItemInfoCommand command)
        {
            command.Sender = QuestJournal;
            QuestJournal.UnlockQuestJournalItemInfo.OnNext(command);
        }
    }
}
