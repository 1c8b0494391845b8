/*
 * Keeps the popup's three texts, two button labels and two button callbacks as named P<T>
 * properties, and exposes one click signal per button. Bind builds every property and signal. The
 * plain-typed accessors, such as Header and Button1Callback, read and write the Value of the
 * matching P<T>, so they throw NullReferenceException before Bind. ExecuteClickButton1 and
 * ExecuteClickButton2 only push a new command into their signal; this class never calls the stored
 * callbacks itself. FillCommands and FillProperties list both signals and all seven properties for
 * the framework.
 */
namespace Welravia
{
    using System;
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// The generic modal popup: header, description, footer, and two buttons, each with a text and a
    /// callback. A button with a null callback only closes the popup.
    /// </summary>
    public class BaseModalPopupUIViewModelBase : BasePopupUIViewModel
    {

        /// <summary>
        /// Wrappers for the header, description and single footer line. Each is created in Bind
        /// under the name of its plain accessor.
        /// </summary>
        private P<string> _HeaderProperty;

        private P<string> _DescriptionProperty;

        private P<string> _Footer1Property;

        /// <summary>
        /// Each button has a label wrapper and a callback wrapper. The numbers 1 and 2 pair them
        /// with ClickButton1 and ClickButton2.
        /// </summary>
        private P<string> _Button1DescriptionProperty;

        /// <summary>
        /// The callback is held as the Value of an observable property, so assigning a new Action
        /// replaces the old one; it does not add to it.
        /// </summary>
        private P<Action> _Button1CallbackProperty;

        private P<string> _Button2DescriptionProperty;

        private P<Action> _Button2CallbackProperty;

        /// <summary>
        /// The click signals carry no data beyond the command object itself. Bind creates them
        /// through their virtual setters.
        /// </summary>
        private Signal<ClickButton1Command> _ClickButton1;

        private Signal<ClickButton2Command> _ClickButton2;

        public BaseModalPopupUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<string> HeaderProperty
        {
            get
            {
                return this._HeaderProperty;
            }
            set
            {
                this._HeaderProperty = value;
            }
        }

        public virtual P<string> DescriptionProperty
        {
            get
            {
                return this._DescriptionProperty;
            }
            set
            {
                this._DescriptionProperty = value;
            }
        }

        public virtual P<string> Footer1Property
        {
            get
            {
                return this._Footer1Property;
            }
            set
            {
                this._Footer1Property = value;
            }
        }

        public virtual P<string> Button1DescriptionProperty
        {
            get
            {
                return this._Button1DescriptionProperty;
            }
            set
            {
                this._Button1DescriptionProperty = value;
            }
        }

        public virtual P<Action> Button1CallbackProperty
        {
            get
            {
                return this._Button1CallbackProperty;
            }
            set
            {
                this._Button1CallbackProperty = value;
            }
        }

        public virtual P<string> Button2DescriptionProperty
        {
            get
            {
                return this._Button2DescriptionProperty;
            }
            set
            {
                this._Button2DescriptionProperty = value;
            }
        }

        public virtual P<Action> Button2CallbackProperty
        {
            get
            {
                return this._Button2CallbackProperty;
            }
            set
            {
                this._Button2CallbackProperty = value;
            }
        }

        /// <summary>
        /// Like the other plain accessors below, this reads and writes only the wrapper's Value and
        /// has no backing field of its own.
        /// </summary>
        public virtual string Header
        {
            get
            {
                return this.HeaderProperty.Value;
            }
            set
            {
                this.HeaderProperty.Value = value;
            }
        }

        public virtual string Description
        {
            get
            {
                return this.DescriptionProperty.Value;
            }
            set
            {
                this.DescriptionProperty.Value = value;
            }
        }

        public virtual string Footer1
        {
            get
            {
                return this.Footer1Property.Value;
            }
            set
            {
                this.Footer1Property.Value = value;
            }
        }

        public virtual string Button1Description
        {
            get
            {
                return this.Button1DescriptionProperty.Value;
            }
            set
            {
                this.Button1DescriptionProperty.Value = value;
            }
        }

        /// <summary>
        /// Stores whatever Action is assigned, including null. Nothing in this class calls it.
        /// </summary>
        public virtual Action Button1Callback
        {
            get
            {
                return this.Button1CallbackProperty.Value;
            }
            set
            {
                this.Button1CallbackProperty.Value = value;
            }
        }

        public virtual string Button2Description
        {
            get
            {
                return this.Button2DescriptionProperty.Value;
            }
            set
            {
                this.Button2DescriptionProperty.Value = value;
            }
        }

        public virtual Action Button2Callback
        {
            get
            {
                return this.Button2CallbackProperty.Value;
            }
            set
            {
                this.Button2CallbackProperty.Value = value;
            }
        }

        public virtual Signal<ClickButton1Command> ClickButton1
        {
            get
            {
                return this._ClickButton1;
            }
            set
            {
                this._ClickButton1 = value;
            }
        }

        public virtual Signal<ClickButton2Command> ClickButton2
        {
            get
            {
                return this._ClickButton2;
            }
            set
            {
                this._ClickButton2 = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // The two signals go through their virtual setters, and the seven property wrappers
            // are written straight to their fields. Each wrapper is named after the accessor it
            // backs; for example, _Button1CallbackProperty is named "Button1Callback".
            this.ClickButton1 = new Signal<ClickButton1Command>(this);
            this.ClickButton2 = new Signal<ClickButton2Command>(this);
            // All wrappers are created after base.Bind, so the popup base's own setup comes first.
            this._HeaderProperty = new P<string>(this, "Header");
            this._DescriptionProperty = new P<string>(this, "Description");
            this._Footer1Property = new P<string>(this, "Footer1");
            this._Button1DescriptionProperty = new P<string>(this, "Button1Description");
            this._Button1CallbackProperty = new P<Action>(this, "Button1Callback");
            this._Button2DescriptionProperty = new P<string>(this, "Button2Description");
            this._Button2CallbackProperty = new P<Action>(this, "Button2Callback");
        }

        /// <summary>
        /// A click on the first button; the controller runs Button1Callback and closes the popup.
        /// </summary>
        public virtual void ExecuteClickButton1()
        {
            // Each click sends a new, empty ClickButton1Command into the signal.
            this.ClickButton1.OnNext(new ClickButton1Command());
        }

        /// <summary>
        /// A click on the second button; the controller runs Button2Callback and closes the popup.
        /// </summary>
        public virtual void ExecuteClickButton2()
        {
            // Same pattern for the second button: a new, empty ClickButton2Command on each call.
            this.ClickButton2.OnNext(new ClickButton2Command());
        }

        protected override void FillCommands(List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            // Both are registered with ParameterType void, since their Execute methods take no
            // argument.
            list.Add(new ViewModelCommandInfo("ClickButton1", ClickButton1){ ParameterType = typeof(void)});
            list.Add(new ViewModelCommandInfo("ClickButton2", ClickButton2){ ParameterType = typeof(void)});
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // Seven entries, one per wrapper field, each with the same four false flags. They are
            // listed in the order the fields are declared; the Action-typed callback properties go
            // into the list like the string properties.
            list.Add(new ViewModelPropertyInfo(this._HeaderProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._DescriptionProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._Footer1Property, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._Button1DescriptionProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._Button1CallbackProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._Button2DescriptionProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._Button2CallbackProperty, false, false, false, false));
        }
    }
}
