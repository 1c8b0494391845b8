namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Common state of every UI screen: whether it is shown, and the Show and Close commands that
    /// the UI controller handles by setting IsActive.
    /// </summary>
    public class BaseUIViewModel : ViewModel
    {

        /// <summary>
        /// Null until Bind runs, like every property of a generated view model.
        /// </summary>
        private P<bool> _IsActiveProperty;

        private Signal<ShowCommand> _Show;

        private Signal<CloseCommand> _Close;

        public BaseUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<bool> IsActiveProperty
        {
            get
            {
                return this._IsActiveProperty;
            }
            set
            {
                this._IsActiveProperty = value;
            }
        }

        /// <summary>
        /// Views toggle their container when this changes; assignments notify bound views.
        /// </summary>
        public virtual bool IsActive
        {
            get
            {
                return this.IsActiveProperty.Value;
            }
            set
            {
                this.IsActiveProperty.Value = value;
            }
        }

        public virtual Signal<ShowCommand> Show
        {
            get
            {
                return this._Show;
            }
            set
            {
                this._Show = value;
            }
        }

        public virtual Signal<CloseCommand> Close
        {
            get
            {
                return this._Close;
            }
            set
            {
                this._Close = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            this.Show = new Signal<ShowCommand>(this);
            this.Close = new Signal<CloseCommand>(this);
            this._IsActiveProperty = new P<bool>(this, "IsActive");
        }

        public virtual void ExecuteShow()
        {
            this.Show.OnNext(new ShowCommand());
        }

        public virtual void ExecuteClose()
        {
            this.Close.OnNext(new CloseCommand());
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("Show", Show){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("Close", Close){ ParameterType = typeof(void)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._IsActiveProperty, false, false, false, false));
        }
    }
}
