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
    /// Base controller of UI shown as a popup over other UI. Show and Close are handled as for
    /// every UI screen.
    /// </summary>
    public class BasePopupUIController : BaseUIController
    {
        
        public BasePopupUIController()
        {
        }
        
        public override ViewModel CreateEmpty()
        {
            return new BasePopupUIViewModel(this.EventAggregator);
        }
    }
}
