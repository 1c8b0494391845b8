namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of PromotionPopupUIViewModel; no members of its own.
    /// </summary>
    public class PromotionPopupUIViewModelBase : BasePopupUIViewModel
    {

        public PromotionPopupUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
