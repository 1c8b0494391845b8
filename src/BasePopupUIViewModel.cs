namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Base of UI view models shown as a popup over other UI. It adds nothing to BaseUIViewModel.
    /// </summary>
    public class BasePopupUIViewModel : BaseUIViewModel
    {

        public BasePopupUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public override void Bind()
        {
            base.Bind();
        }
    }
}
