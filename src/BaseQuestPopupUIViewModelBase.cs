namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of the quest popup's view model.
    /// </summary>
    public class BaseQuestPopupUIViewModelBase : BasePopupUIViewModel
    {

        public BaseQuestPopupUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
