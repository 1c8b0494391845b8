/*
 * Adds one bool property, ShouldUseCaption, and four command signals to the popup view model. Bind
 * creates all five objects. Each Execute method pushes a command into its matching signal, and
 * FillCommands and FillProperties describe them to the framework. Until Bind runs, the signals and
 * the property wrapper are null, so the Execute methods and the ShouldUseCaption accessors throw
 * NullReferenceException.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Illustration gallery popup: load, reset, unlock one illustration or all purchased ones.
    /// </summary>
    public class BaseIllustGalleryUIViewModel : BasePopupUIViewModel
    {

        /// <summary>
        /// Observable wrapper behind ShouldUseCaption. Bind creates it under the name
        /// "ShouldUseCaption".
        /// </summary>
        private P<bool> _ShouldUseCaptionProperty;

        /// <summary>
        /// One signal per gallery command. Each is created in Bind and fed by the matching Execute
        /// method.
        /// </summary>
        private Signal<LoadIllustItemsCommand> _LoadIllustItems;

        private Signal<ResetIllustItemsCommand> _ResetIllustItems;

        private Signal<UnlockIllustCommand> _UnlockIllust;

        private Signal<UnlockAllPurchasedIllustsCommand> _UnlockAllPurchasedIllusts;

        public BaseIllustGalleryUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<bool> ShouldUseCaptionProperty
        {
            get
            {
                return this._ShouldUseCaptionProperty;
            }
            set
            {
                this._ShouldUseCaptionProperty = value;
            }
        }

        /// <summary>
        /// Reads and writes the wrapper's Value, so it throws until Bind has created
        /// ShouldUseCaptionProperty.
        /// </summary>
        public virtual bool ShouldUseCaption
        {
            get
            {
                return this.ShouldUseCaptionProperty.Value;
            }
            set
            {
                this.ShouldUseCaptionProperty.Value = value;
            }
        }

        public virtual Signal<LoadIllustItemsCommand> LoadIllustItems
        {
            get
            {
                return this._LoadIllustItems;
            }
            set
            {
                this._LoadIllustItems = value;
            }
        }

        public virtual Signal<ResetIllustItemsCommand> ResetIllustItems
        {
            get
            {
                return this._ResetIllustItems;
            }
            set
            {
                this._ResetIllustItems = value;
            }
        }

        public virtual Signal<UnlockIllustCommand> UnlockIllust
        {
            get
            {
                return this._UnlockIllust;
            }
            set
            {
                this._UnlockIllust = value;
            }
        }

        public virtual Signal<UnlockAllPurchasedIllustsCommand> UnlockAllPurchasedIllusts
        {
            get
            {
                return this._UnlockAllPurchasedIllusts;
            }
            set
            {
                this._UnlockAllPurchasedIllusts = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // The signals are assigned through their virtual setters, while the bool property is
            // written straight to its field. An override of a signal setter therefore sees these
            // assignments, but an override of ShouldUseCaptionProperty's setter does not.
            this.LoadIllustItems = new Signal<LoadIllustItemsCommand>(this);
            this.ResetIllustItems = new Signal<ResetIllustItemsCommand>(this);
            this.UnlockIllust = new Signal<UnlockIllustCommand>(this);
            this.UnlockAllPurchasedIllusts = new Signal<UnlockAllPurchasedIllustsCommand>(this);
            // The wrapper is created after base.Bind, so whatever the base view model sets up is
            // in place first.
            this._ShouldUseCaptionProperty = new P<bool>(this, "ShouldUseCaption");
        }

        public virtual void ExecuteLoadIllustItems()
        {
            // Each call sends a new, empty command object, so separate calls never share state
            // through the command.
            this.LoadIllustItems.OnNext(new LoadIllustItemsCommand());
        }

        public virtual void ExecuteResetIllustItems()
        {
            this.ResetIllustItems.OnNext(new ResetIllustItemsCommand());
        }

        /// <summary>
        /// The only command whose object comes from the caller. It is passed into the signal as is,
        /// and it is the one method here named plain Execute.
        /// </summary>
        public virtual void Execute(UnlockIllustCommand argument)
        {
            this.UnlockIllust.OnNext(argument);
        }

        public virtual void ExecuteUnlockAllPurchasedIllusts()
        {
            this.UnlockAllPurchasedIllusts.OnNext(new UnlockAllPurchasedIllustsCommand());
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            // Three commands are registered with ParameterType void, matching their argument-free
            // Execute methods. UnlockIllust is registered with its own command type.
            list.Add(new ViewModelCommandInfo("LoadIllustItems", LoadIllustItems){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("ResetIllustItems", ResetIllustItems){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("UnlockIllust", UnlockIllust){ ParameterType = typeof(UnlockIllustCommand)});
            list.Add(new ViewModelCommandInfo("UnlockAllPurchasedIllusts", UnlockAllPurchasedIllusts){ ParameterType = typeof(void)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // One entry for the bool property, with all four flags false.
            list.Add(new ViewModelPropertyInfo(this._ShouldUseCaptionProperty, false, false, false, false));
        }
    }
}
