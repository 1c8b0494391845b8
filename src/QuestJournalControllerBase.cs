/*
 * Manages QuestJournalViewModel instances and routes their four command signals to this
 * controller. When the framework initializes a view model, InitializeQuestJournal attaches a
 * handler to the Reload, LoadQuestJournalItems, SetQuestJournalItemSaveData and
 * UnlockQuestJournalItemInfo signals and then adds the view model to the injected manager.
 * DisposingViewModel removes it. Each handler recovers the view model from command.Sender and
 * calls a virtual hook. Three hooks take only the view model. The unlock hook also receives the
 * whole command object. Every hook is empty here, so subclasses supply the behaviour.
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
    
    
    public class QuestJournalControllerBase : BaseUIController
    {
        
        private IViewModelManager _QuestJournalViewModelManager;
        
        public QuestJournalControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved by the name "QuestJournal"; required before Initialize, disposal or
        /// enumeration.
        /// </summary>
        [Inject("QuestJournal")]
        public IViewModelManager QuestJournalViewModelManager
        {
            get
            {
                return this._QuestJournalViewModelManager;
            }
            set
            {
                this._QuestJournalViewModelManager = value;
            }
        }
        
        public IEnumerable<QuestJournalViewModel> QuestJournalViewModels
        {
            get
            {
                // Deferred OfType filter; entries of other types are skipped.
                return this.QuestJournalViewModelManager.OfType<QuestJournalViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // Throws InvalidCastException if the view model is not a QuestJournalViewModel.
            this.InitializeQuestJournal(((QuestJournalViewModel)(viewModel)));
        }
        
        public virtual QuestJournalViewModel CreateQuestJournal()
        {
            // The new GUID string gives each journal a distinct identifier.
            return ((QuestJournalViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new QuestJournalViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeQuestJournal(QuestJournalViewModel viewModel)
        {
            // All four signals are wired before the view model is added, so anything the manager
            // lists already routes its commands here. Each assignment replaces any Action set
            // earlier.
            viewModel.Reload.Action = new System.Action<ReloadCommand>(this.ReloadHandler);
            viewModel.LoadQuestJournalItems.Action = new System.Action<LoadQuestJournalItemsCommand>(this.LoadQuestJournalItemsHandler);
            viewModel.SetQuestJournalItemSaveData.Action = new System.Action<SetQuestJournalItemSaveDataCommand>(this.SetQuestJournalItemSaveDataHandler);
            viewModel.UnlockQuestJournalItemInfo.Action = new System.Action<UnlockQuestJournalItemInfoCommand>(this.UnlockQuestJournalItemInfoHandler);
            this.QuestJournalViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.QuestJournalViewModelManager.Remove(viewModel);
        }
        
        /// <summary>
        /// Empty hook for the Reload command; a subclass overrides it.
        /// </summary>
        public virtual void Reload(QuestJournalViewModel viewModel)
        {
        }
        
        public virtual void LoadQuestJournalItems(QuestJournalViewModel viewModel)
        {
        }
        
        public virtual void SetQuestJournalItemSaveData(QuestJournalViewModel viewModel)
        {
        }
        
        public virtual void ReloadHandler(ReloadCommand command)
        {
            // The as cast yields null for a sender that is not a QuestJournalViewModel, and that
            // null reaches the hook; the two handlers below behave the same way.
            this.Reload(command.Sender as QuestJournalViewModel);
        }

        public virtual void LoadQuestJournalItemsHandler(LoadQuestJournalItemsCommand command)
        {
            this.LoadQuestJournalItems(command.Sender as QuestJournalViewModel);
        }
        
        public virtual void SetQuestJournalItemSaveDataHandler(SetQuestJournalItemSaveDataCommand command)
        {
            this.SetQuestJournalItemSaveData(command.Sender as QuestJournalViewModel);
        }
        
        public virtual void UnlockQuestJournalItemInfoHandler(UnlockQuestJournalItemInfoCommand command)
        {
            // Unlike the other three handlers, this one passes the command itself, so the hook can
            // read whatever the command carries.
            this.UnlockQuestJournalItemInfo(command.Sender as QuestJournalViewModel, command);
        }
        
        /// <summary>
        /// Empty hook; arg is the same command instance that arrived at the handler.
        /// </summary>
        public virtual void UnlockQuestJournalItemInfo(QuestJournalViewModel viewModel, UnlockQuestJournalItemInfoCommand arg)
        {
        }
    }
}
