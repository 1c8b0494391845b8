/*
 * Manages the lifetime of QuestJournalItem view models as a plain controller. Create builds one
 * under a new GUID identifier, and CreateEmpty supplies the concrete instance bound to this
 * controller's event aggregator. Initialize runs the base setup and then adds the instance to the
 * manager injected under "QuestJournalItem"; DisposingViewModel removes it once the base has
 * finished. A CloudServiceUIViewModel is also injected, under the key "CloudServiceUI".
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public  class QuestJournalItemControllerBase : Controller
    {
        
        private IViewModelManager _QuestJournalItemViewModelManager;
        
        private CloudServiceUIViewModel _CloudServiceUI;
        
        public QuestJournalItemControllerBase()
        {
        }
        
        [Inject("QuestJournalItem")]
        public IViewModelManager QuestJournalItemViewModelManager
        {
            get
            {
                return this._QuestJournalItemViewModelManager;
            }
            set
            {
                this._QuestJournalItemViewModelManager = value;
            }
        }
        
        [Inject("CloudServiceUI")]
        public CloudServiceUIViewModel CloudServiceUI
        {
            get
            {
                return this._CloudServiceUI;
            }
            set
            {
                this._CloudServiceUI = value;
            }
        }
        
        public IEnumerable<QuestJournalItemViewModel> QuestJournalItemViewModels
        {
            get
            {
                // Throws ArgumentNullException if read before the manager is injected; otherwise
                // the type filter runs lazily, at enumeration time.
                return this.QuestJournalItemViewModelManager.OfType<QuestJournalItemViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // The cast throws InvalidCastException for any other view model type, so only
            // QuestJournalItemViewModel instances reach the manager.
            this.InitializeQuestJournalItem((QuestJournalItemViewModel)viewModel);
        }
        
        public virtual QuestJournalItemViewModel CreateQuestJournalItem()
        {
            // Each call passes a fresh GUID string, so every call gets its own identifier.
            return (QuestJournalItemViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new QuestJournalItemViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeQuestJournalItem(QuestJournalItemViewModel viewModel)
        {
            this.QuestJournalItemViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.QuestJournalItemViewModelManager.Remove(viewModel);
        }
    }
}
