/*
 * Adds one string property, NameInDB, to the object view model. Bind creates its P<string> under
 * the name "NameInDB", the NameInDB accessor reads and writes that wrapper's Value, and
 * FillProperties lists it with all four flags false.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// An NPC linked to its dialogue database actor.
    /// </summary>
    public class BaseNPCViewModel : BaseObjectViewModel
    {

        /// <summary>
        /// Observable wrapper behind NameInDB. It is null until Bind runs.
        /// </summary>
        private P<string> _NameInDBProperty;

        public BaseNPCViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<string> NameInDBProperty
        {
            get
            {
                return this._NameInDBProperty;
            }
            set
            {
                this._NameInDBProperty = value;
            }
        }

        /// <summary>
        /// Copied from Name at setup; a later change to Name does not update it.
        /// </summary>
        public virtual string NameInDB
        {
            // Reads the wrapper's Value, so it throws NullReferenceException before Bind.
            get
            {
                return this.NameInDBProperty.Value;
            }
            set
            {
                this.NameInDBProperty.Value = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // Created after base.Bind, so the base object properties exist before this one.
            this._NameInDBProperty = new P<string>(this, "NameInDB");
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // Listed after the base entries, with the same four false flags as other single-value
            // properties.
            list.Add(new ViewModelPropertyInfo(this._NameInDBProperty, false, false, false, false));
        }
    }
}
