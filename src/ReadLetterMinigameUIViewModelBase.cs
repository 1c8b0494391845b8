/*
 * View model for the minigame popup: an observable cursor slot and an observable collection of
 * keyword bars on top of the base popup state. Bind creates both stores and FillProperties lists
 * them, so Bind must run before either accessor is used. Until then CursorProperty and
 * KeywordBarCollection are null, and the Cursor getter and setter throw.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Letter-reading minigame: a cursor and the keyword bars.
    /// </summary>
    public class ReadLetterMinigameUIViewModelBase : BasePopupUIViewModel
    {

        private P<LetterCursorViewModel> _CursorProperty;

        private ModelCollection<KeywordBarViewModel> _KeywordBarCollection;

        public ReadLetterMinigameUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual P<LetterCursorViewModel> CursorProperty
        {
            get
            {
                return this._CursorProperty;
            }
            set
            {
                this._CursorProperty = value;
            }
        }

        /// <summary>
        /// Set by the view from its cursor view; null when the view has none.
        /// </summary>
        public virtual LetterCursorViewModel Cursor
        {
            // Reads through CursorProperty, so this fails while that property is null, before
            // Bind.
            get
            {
                return this.CursorProperty.Value;
            }
            set
            {
                this.CursorProperty.Value = value;
            }
        }

        public virtual ModelCollection<KeywordBarViewModel> KeywordBarCollection
        {
            get
            {
                return this._KeywordBarCollection;
            }
            set
            {
                this._KeywordBarCollection = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // Bind writes the fields, not the virtual setters, so a subclass override of those
            // setters is not called here.
            this._CursorProperty = new P<LetterCursorViewModel>(this, "Cursor");
            this._KeywordBarCollection = new ModelCollection<KeywordBarViewModel>(this, "KeywordBarCollection");
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // The two entries differ only in the second flag, which is set only for the
            // collection.
            list.Add(new ViewModelPropertyInfo(this._CursorProperty, true, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._KeywordBarCollection, true, true, false, false));
        }
    }
}
