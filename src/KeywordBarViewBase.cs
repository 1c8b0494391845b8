/*
 * Links a view to a KeywordBarViewModel. InitializeViewModel copies three serialized inspector
 * values into the model. Bind then subscribes the virtual MinigameNumberChanged and
 * CursiveLetterChanged hooks to the model's reactive properties. Each subscription is switched by
 * its own toggle and passed its own only-when-changed flag. The hooks are empty here, so a
 * subclass decides how the bar reacts.
 */
using UnityEngine;
using System;
using uFrame.MVVM;
using uFrame.MVVM.Bindings;
using uFrame.MVVM.Attributes;
using uFrame.MVVM.ViewModels;
using uFrame.MVVM.Views;
using uFrame.MVVM.Services;
using uFrame.Attributes;
using uFrame.Kernel;
using Ninject;
using UniRx;
using UnityEngine.Serialization;

namespace Welravia
{
	/// <summary>
	/// KeywordBarViewBase
	/// </summary>
    public class KeywordBarViewBase : ViewBase 
    {
		#region Fields
        
		/// <summary>
		/// Serialized starting value for IsUFrameBindingFinished; unlike the other two properties,
		/// it has no binding or change hook in this class.
		/// </summary>
		[HideInInspector, SerializeField, UFGroup("View Model Properties")]
        public Boolean _IsUFrameBindingFinished;
        
        
		[SerializeField, UFGroup("View Model Properties"), HideInInspector]
        public GameObject _CursiveLetter;
        
        
		[UFGroup("View Model Properties"), SerializeField, HideInInspector]
        public Int32 _MinigameNumber;
        
        
		/// <summary>
		/// Passed to BindProperty for MinigameNumber as its only-when-changed option; the attribute
		/// keeps data saved under the old field name.
		/// </summary>
		[FormerlySerializedAs("_MinigameNumberonlyWhenChanged")]
		[HideInInspector, SerializeField, UFGroup("MinigameNumber")]
        protected Boolean _MinigameNumberOnlyWhenChanged;
        
        
		[FormerlySerializedAs("_CursiveLetteronlyWhenChanged")]
		[HideInInspector, SerializeField, UFGroup("CursiveLetter")]
        protected Boolean _CursiveLetterOnlyWhenChanged;
        
        /// <summary>
        /// Setting this false leaves MinigameNumberChanged unsubscribed, so changes to the property
        /// never reach the hook through this view.
        /// </summary>
        [UFToggleGroup("MinigameNumber"), HideInInspector]
        public Boolean _BindMinigameNumber = true;
        
        [UFToggleGroup("CursiveLetter"), HideInInspector]
        public Boolean _BindCursiveLetter = true;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (KeywordBarViewModel); }
		}

			
		public KeywordBarViewModel KeywordBar
		{
			get { return (KeywordBarViewModel) ViewModelObject; }
		}

		#endregion
		#endregion
		#region ViewModel EventDispatcher Members
		
		/// <summary>
		/// This method provides a hook for initializing the view.
		/// </summary>
		/// <param name="model"></param>
		protected override void InitializeViewModel(ViewModel model)
        {
            base.InitializeViewModel(model);
            var vm = (KeywordBarViewModel) model;
            // These assignments run after base initialization, so they are the last values this
            // method gives the model.
            vm.IsUFrameBindingFinished = _IsUFrameBindingFinished;
            vm.CursiveLetter = _CursiveLetter;
            vm.MinigameNumber = _MinigameNumber;
		}
        
		/// <summary>
		/// This method provides a hook for binding the view and view model.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
        if (_BindMinigameNumber)
        {
            ViewBindings.BindProperty(this, KeywordBar.MinigameNumberProperty, MinigameNumberChanged,_MinigameNumberOnlyWhenChanged);
        }
        if (_BindCursiveLetter)
        {
            ViewBindings.BindProperty(this, KeywordBar.CursiveLetterProperty, CursiveLetterChanged,_CursiveLetterOnlyWhenChanged);
        }
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		/// <summary>
		/// Receives the new MinigameNumber value from the binding; empty by default.
		/// </summary>
		public virtual void MinigameNumberChanged(Int32 arg1)
		{
		}
        
		public virtual void CursiveLetterChanged(GameObject arg1)
		{
		}
        
		#endregion
		#region View --> ViewModel
		#endregion
		#endregion

    }
}
