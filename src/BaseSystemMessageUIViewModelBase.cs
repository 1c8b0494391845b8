namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Generated base of the system message UI's view model.
    /// </summary>
    public class BaseSystemMessageUIViewModelBase : BaseUIViewModel
    {

        public BaseSystemMessageUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
    }
}
