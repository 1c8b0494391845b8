namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Event-trigger tile; its controller forces ObjectType to Trigger.
    /// </summary>
    public class BaseEventTileViewModel : BaseObjectViewModel
    {

        public BaseEventTileViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public override void Bind()
        {
            base.Bind();
        }
    }
}
