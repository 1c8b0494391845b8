/*
 * Controls the tutorial popup's view models. CreateEmpty builds a TutorialUIViewModel. Initialize
 * runs the base popup setup and then adds the view model to the manager injected under
 * "TutorialUI". DisposingViewModel runs the base cleanup and then removes it from that manager.
 * The manager must be injected before either call, or these calls fail on a null manager.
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
    
    
    /// <summary>
    /// Base controller for the tutorial popup; it tracks each initialized view model in the
    /// injected manager.
    /// </summary>
    public class TutorialUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _TutorialUIViewModelManager;
        
        public TutorialUIControllerBase()
        {
        }
        
        [Inject("TutorialUI")]
        public IViewModelManager TutorialUIViewModelManager
        {
            get
            {
                return this._TutorialUIViewModelManager;
            }
            set
            {
                this._TutorialUIViewModelManager = value;
            }
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // The cast throws InvalidCastException for any view model that is not a
            // TutorialUIViewModel.
            this.InitializeTutorialUI(((TutorialUIViewModel)(viewModel)));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new TutorialUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeTutorialUI(TutorialUIViewModel viewModel)
        {
            // An override that skips this base call leaves the view model out of the manager, yet
            // DisposingViewModel still calls Remove for it.
            this.TutorialUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.TutorialUIViewModelManager.Remove(viewModel);
        }
    }
}
