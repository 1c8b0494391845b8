namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// A pickup or item. Type and status come from the actor fields "ObjectType" and "Status".
    /// </summary>
    public class BaseItemViewModel : BaseObjectViewModel
    {

        public BaseItemViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public override void Bind()
        {
            base.Bind();
        }
    }
}
