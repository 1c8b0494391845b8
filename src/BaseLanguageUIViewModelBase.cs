namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of the language picker popup's view model.
    /// </summary>
    public class BaseLanguageUIViewModelBase : BasePopupUIViewModel
    {

        public BaseLanguageUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
