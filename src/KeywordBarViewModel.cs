/*
 * View model for one keyword bar with three observable values: a binding-finished flag, a
 * GameObject and a minigame number. Each value is kept in a P field that Bind creates and
 * FillProperties lists. The plain properties read and write the Value of those P objects, so Bind
 * must run before any of them is used. Before Bind the fields are null, and every access throws a
 * NullReferenceException.
 */
namespace Welravia
{
    using UnityEngine;
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// One keyword bar of the letter minigame.
    /// </summary>
    public class KeywordBarViewModel : ViewModel
    {

        private P<bool> _IsUFrameBindingFinishedProperty;

        private P<GameObject> _CursiveLetterProperty;

        private P<int> _MinigameNumberProperty;

        public KeywordBarViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        /// <summary>
        /// The setter replaces the whole P object, and the plain property below then reads and
        /// writes the new one.
        /// </summary>
        public virtual P<bool> IsUFrameBindingFinishedProperty
        {
            get
            {
                return this._IsUFrameBindingFinishedProperty;
            }
            set
            {
                this._IsUFrameBindingFinishedProperty = value;
            }
        }

        public virtual P<GameObject> CursiveLetterProperty
        {
            get
            {
                return this._CursiveLetterProperty;
            }
            set
            {
                this._CursiveLetterProperty = value;
            }
        }

        public virtual P<int> MinigameNumberProperty
        {
            get
            {
                return this._MinigameNumberProperty;
            }
            set
            {
                this._MinigameNumberProperty = value;
            }
        }

        public virtual bool IsUFrameBindingFinished
        {
            get
            {
                return this.IsUFrameBindingFinishedProperty.Value;
            }
            set
            {
                this.IsUFrameBindingFinishedProperty.Value = value;
            }
        }

        public virtual GameObject CursiveLetter
        {
            get
            {
                return this.CursiveLetterProperty.Value;
            }
            set
            {
                this.CursiveLetterProperty.Value = value;
            }
        }

        public virtual int MinigameNumber
        {
            get
            {
                return this.MinigameNumberProperty.Value;
            }
            set
            {
                this.MinigameNumberProperty.Value = value;
            }
        }

        public override void Bind()
        {
            // The base class binds first, and then this class creates its own P objects.
            base.Bind();
            // Each name passed matches its plain property, for example "MinigameNumber".
            this._IsUFrameBindingFinishedProperty = new P<bool>(this, "IsUFrameBindingFinished");
            this._CursiveLetterProperty = new P<GameObject>(this, "CursiveLetter");
            this._MinigameNumberProperty = new P<int>(this, "MinigameNumber");
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // This adds the P fields themselves, so if FillProperties runs before Bind the entries
            // are null.
            list.Add(new ViewModelPropertyInfo(this._IsUFrameBindingFinishedProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._CursiveLetterProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._MinigameNumberProperty, false, false, false, false));
        }
    }
}
