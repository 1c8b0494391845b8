/*
 * Manages TimelineUI view models and routes their RunTimeShift command to this controller.
 * Initialize runs the popup base first, then InitializeTimelineUI attaches RunTimeShiftHandler to
 * the view model's signal and registers the instance with the manager injected under "TimelineUI";
 * DisposingViewModel unregisters it. A command then flows from the view model's Execute through
 * the signal to RunTimeShiftHandler and on to the overridable RunTimeShift.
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
    public  class TimelineUIControllerBase : BasePopupUIController
    {
        
        private IViewModelManager _TimelineUIViewModelManager;
        
        public TimelineUIControllerBase()
        {
        }
        
        [Inject("TimelineUI")]
        public IViewModelManager TimelineUIViewModelManager
        {
            get
            {
                return this._TimelineUIViewModelManager;
            }
            set
            {
                this._TimelineUIViewModelManager = value;
            }
        }
        
        public IEnumerable<TimelineUIViewModel> TimelineUIViewModels
        {
            get
            {
                return this.TimelineUIViewModelManager.OfType<TimelineUIViewModel>();
            }
        }
        
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            this.InitializeTimelineUI((TimelineUIViewModel)viewModel);
        }
        
        public virtual TimelineUIViewModel CreateTimelineUI()
        {
            return (TimelineUIViewModel)this.Create(System.Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty()
        {
            return new TimelineUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeTimelineUI(TimelineUIViewModel viewModel)
        {
            // The view model's Bind must already have created the signal, or this throws
            // NullReferenceException; assignment replaces any earlier action rather than adding
            // one.
            viewModel.RunTimeShift.Action = this.RunTimeShiftHandler;
            this.TimelineUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            this.TimelineUIViewModelManager.Remove(viewModel);
        }
        
        public virtual void RunTimeShiftHandler(RunTimeShiftCommand command)
        {
            // `as` turns a Sender that is null or not a TimelineUIViewModel into a null argument
            // instead of an exception.
            this.RunTimeShift(command.Sender as TimelineUIViewModel, command);
        }
        
        /// <summary>
        /// Override point: the base implementation takes no action.
        /// </summary>
        public virtual void RunTimeShift(TimelineUIViewModel viewModel, RunTimeShiftCommand arg)
        {
        }
    }
}
