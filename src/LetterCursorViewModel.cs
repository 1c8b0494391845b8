/*
 * View model for the letter minigame cursor with one observable flag, stored in a P field that
 * Bind creates and FillProperties lists. The plain property reads and writes that P's Value, so it
 * throws a NullReferenceException until Bind has run.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// The letter minigame cursor.
    /// </summary>
    public class LetterCursorViewModel : ViewModel
    {

        private P<bool> _IsUframeBindingFinishedProperty;

        public LetterCursorViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<bool> IsUframeBindingFinishedProperty
        {
            get
            {
                return this._IsUframeBindingFinishedProperty;
            }
            set
            {
                this._IsUframeBindingFinishedProperty = value;
            }
        }

        /// <summary>
        /// Spelled "Uframe" here, as LetterCursorViewBase writes it (KeywordBar and MapPiece use
        /// "UFrame").
        /// </summary>
        public virtual bool IsUframeBindingFinished
        {
            get
            {
                return this.IsUframeBindingFinishedProperty.Value;
            }
            set
            {
                this.IsUframeBindingFinishedProperty.Value = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // The name passed matches the property's own "Uframe" spelling.
            this._IsUframeBindingFinishedProperty = new P<bool>(this, "IsUframeBindingFinished");
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // Before Bind this adds a null entry, because the P object is only made there.
            list.Add(new ViewModelPropertyInfo(this._IsUframeBindingFinishedProperty, false, false, false, false));
        }
    }
}
