namespace Welravia
{
    using Welravia;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using uFrame.Attributes;
    using uFrame.IOC;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.Services;
    using uFrame.MVVM.ViewModels;
    
    
    /// <summary>
    /// Base controller of every UI screen: it handles the Show and Close commands of a
    /// BaseUIViewModel by setting IsActive, which the screen's view follows.
    /// </summary>
    public class BaseUIController : Controller
    {
        
        public BaseUIController()
        {
        }
        
        public override void Initialize(ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // The cast throws for a view model that is not a BaseUIViewModel.
            this.InitializeBaseUI(((BaseUIViewModel)(viewModel)));
        }
        
        public override ViewModel CreateEmpty()
        {
            return new BaseUIViewModel(this.EventAggregator);
        }
        
        /// <summary>
        /// Wires the Show and Close commands before subclasses register the view model.
        /// </summary>
        public virtual void InitializeBaseUI(BaseUIViewModel viewModel)
        {
            viewModel.Show.Action = this.ShowHandler;
            viewModel.Close.Action = this.CloseHandler;
        }
        
        public virtual void ShowHandler(ShowCommand command)
        {
            this.Show(command.Sender as BaseUIViewModel);
        }
        
        public virtual void CloseHandler(CloseCommand command)
        {
            this.Close(command.Sender as BaseUIViewModel);
        }
        
        /// <summary>
        /// Marks the screen shown; its view reveals its container and calls OnActive.
        /// </summary>
        public virtual void Show(BaseUIViewModel viewModel)
        {
            viewModel.IsActive = true;
        }
        
        /// <summary>
        /// Marks the screen hidden; its view hides its container and calls OnInactive.
        /// </summary>
        public virtual void Close(BaseUIViewModel viewModel)
        {
            viewModel.IsActive = false;
        }
    }
}
