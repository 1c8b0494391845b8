/*
 * Manages the lifetime of QuestJournalItemInfo view models as a plain controller. A new instance
 * comes from CreateEmpty, which binds it to this controller's event aggregator, and
 * CreateQuestJournalItemInfo names it with a fresh GUID. On Initialize the base setup runs before
 * the instance joins the manager injected under "QuestJournalItemInfo", and on disposal it leaves
 * that manager after the base cleanup. The CloudServiceUIViewModel registered under
 * "CloudServiceUI" is injected alongside.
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
    public  class QuestJournalItemInfoControllerBase : Controller
    {
        
        private IViewModelManager _QuestJournalItemInfoViewModelManager;
        
        private CloudServiceUIViewModel _CloudServiceUI;
        
        public QuestJournalItemInfoControllerBase()
        {
        }
        
        [Inject("QuestJournalItemInfo")]
        public IViewModelManager QuestJournalItemInfoViewModelManager
        {
            get
            {
                return this._QuestJournalItemInfoViewModelManager;
            }
            set
            {
                this._QuestJournalItemInfoViewModelManager = value;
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
        
        public IEnumerable<QuestJournalItemInfoViewModel> QuestJournalItemInfoViewModels
        {
            get
            {
                // Reading this before injection throws ArgumentNullException; after that it
                // yields, at enumeration time, only the manager entries of this type.
                return this.QuestJournalItemInfoViewModelManager.OfType<QuestJournalItemInfoViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // An argument of any other view model type makes this cast throw InvalidCastException
            // before registration.
            this.InitializeQuestJournalItemInfo((QuestJournalItemInfoViewModel)viewModel);
        }
        
        public virtual QuestJournalItemInfoViewModel CreateQuestJournalItemInfo()
        {
            // The GUID string becomes the identifier, so repeated calls produce distinct
            // identifiers.
            return (QuestJournalItemInfoViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new QuestJournalItemInfoViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeQuestJournalItemInfo(QuestJournalItemInfoViewModel viewModel)
        {
            this.QuestJournalItemInfoViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.QuestJournalItemInfoViewModelManager.Remove(viewModel);
        }
    }
}
