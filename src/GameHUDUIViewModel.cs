/*
 * Gives the HUD view model one command, ShowDirectly: Bind creates its signal, ExecuteShowDirectly
 * fires it with a new ShowDirectlyCommand, and FillCommands lists it by name for uFrame.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// The in-game HUD; ShowDirectly opens an overlay at once.
    /// </summary>
    public class GameHUDUIViewModel : BaseUIViewModel
    {

        private Signal<ShowDirectlyCommand> _ShowDirectly;

        public GameHUDUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual Signal<ShowDirectlyCommand> ShowDirectly
        {
            get
            {
                return this._ShowDirectly;
            }
            set
            {
                this._ShowDirectly = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            this.ShowDirectly = new Signal<ShowDirectlyCommand>(this);
        }

        /// <summary>
        /// Calling this before Bind throws, since the signal is still null then.
        /// </summary>
        public virtual void ExecuteShowDirectly()
        {
            this.ShowDirectly.OnNext(new ShowDirectlyCommand());
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("ShowDirectly", ShowDirectly){ ParameterType = typeof(void)});
        }
    }
}
