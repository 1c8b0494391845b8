/*
 * Manages the lifetime of LondonJournalItemViewModel instances. It builds them, adds each one to
 * an injected view model manager when the framework initializes it, and removes it from that
 * manager when it is disposed. Create hands out a view model keyed by a new GUID, CreateEmpty
 * supplies the concrete type, and Initialize routes into InitializeLondonJournalItem, which
 * subclasses can override. The manager must be injected before any of these run, because every
 * path dereferences it.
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
    
    
    public class LondonJournalItemControllerBase : Controller
    {
        
        private IViewModelManager _LondonJournalItemViewModelManager;
        
        private CloudServiceUIViewModel _CloudServiceUI;
        
        public LondonJournalItemControllerBase()
        {
        }
        
        /// <summary>
        /// Resolved from the container under the name "LondonJournalItem". This one manager backs
        /// the enumeration below and both the add and remove calls.
        /// </summary>
        [Inject("LondonJournalItem")]
        public IViewModelManager LondonJournalItemViewModelManager
        {
            get
            {
                return this._LondonJournalItemViewModelManager;
            }
            set
            {
                this._LondonJournalItemViewModelManager = value;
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
        
        /// <summary>
        /// OfType filters lazily, so the result reflects the manager's contents at enumeration time
        /// and skips any entry of another type.
        /// </summary>
        public IEnumerable<LondonJournalItemViewModel> LondonJournalItemViewModels
        {
            get
            {
                return this.LondonJournalItemViewModelManager.OfType<LondonJournalItemViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);

            // The cast throws InvalidCastException if a view model of any other type arrives here.
            this.InitializeLondonJournalItem(((LondonJournalItemViewModel)(viewModel)));
        }
        
        public virtual LondonJournalItemViewModel CreateLondonJournalItem()
        {
            // A new GUID string on every call keeps instance identifiers distinct. The cast fails
            // if Create returns anything other than this type.
            return ((LondonJournalItemViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new LondonJournalItemViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeLondonJournalItem(LondonJournalItemViewModel viewModel)
        {
            this.LondonJournalItemViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            // Without this removal the manager, and so LondonJournalItemViewModels, would keep
            // listing disposed items.
            this.LondonJournalItemViewModelManager.Remove(viewModel);
        }
    }
}
