using UnityEngine;
using System;
using System.Collections;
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
	/// Base view of every UI screen bound to a BaseUIViewModel. When IsActive turns true it shows
	/// uiContainer and calls OnActive; when it turns false it hides uiContainer and calls
	/// OnInactive. The container is left as it is until IsActive first becomes true.
	/// </summary>
    public class BaseUIView : ViewBase 
    {
		#region Fields
        
		/// <summary>
		/// The screen's content, shown and hidden with IsActive. Subclasses look up their controls
		/// under it in Awake, so it must be set before Awake runs.
		/// </summary>
        public GameObject uiContainer;
        
        /// <summary>
        /// The state last applied to uiContainer; a screen starts hidden.
        /// </summary>
        private bool _isShown;
        
		#endregion
		#region Properties
		
		public BaseUIViewModel BaseUI
		{
			// Direct cast, so it throws when the bound view model is not a BaseUIViewModel.
			get { return (BaseUIViewModel) ViewModelObject; }
		}

		#endregion
		#region ViewModel EventDispatcher Members
		
		/// <summary>
		/// The view is bound in base.Start, at once when the kernel is loaded, else when the
		/// kernel finishes loading. Initialize runs after the whole Bind chain, so the bindings
		/// that subclasses add after base.Bind() are in place.
		/// </summary>
		protected override void Start()
		{
			base.Start();
			StartCoroutine(InitializeWhenBound());
		}
		
		private IEnumerator InitializeWhenBound()
		{
			while (ViewModelObject == null)
			{
				yield return null;
			}
			Initialize();
		}
        
		/// <summary>
		/// Binds IsActive and the Show and Close commands, then lets subclasses subscribe to the
		/// event aggregator.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
			ViewBindings.BindProperty(this, BaseUI.IsActiveProperty, IsActiveChanged, true);
			ViewBindings.BindCommandExecuted(this, BaseUI.Show, ShowExecuted);
			ViewBindings.BindCommandExecuted(this, BaseUI.Close, CloseExecuted);
			SubscribeEvent();
		}

		#endregion
        
		#region Hooks
		/// <summary>
		/// Empty by default; override to subscribe to the event aggregator. Runs once, in Bind.
		/// </summary>
		protected virtual void SubscribeEvent()
		{
		}
        
		/// <summary>
		/// Empty by default; override for one-time setup after the view is bound.
		/// </summary>
		protected virtual void Initialize()
		{
		}
        
		/// <summary>
		/// Empty by default; called after uiContainer is shown.
		/// </summary>
		protected virtual void OnActive()
		{
		}
        
		/// <summary>
		/// Empty by default; called after uiContainer is hidden.
		/// </summary>
		protected virtual void OnInactive()
		{
		}
        
		private void IsActiveChanged(bool isActive)
		{
			if (isActive == _isShown)
			{
				return;
			}
			_isShown = isActive;
			uiContainer.SetActive(isActive);
			if (isActive)
			{
				OnActive();
			}
			else
			{
				OnInactive();
			}
		}
		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		/// <summary>
		/// Called after each Show command has run on the view model. Marks the screen shown, in
		/// case no UI controller did so.
		/// </summary>
		public virtual void ShowExecuted(ShowCommand command)
		{
			if (!BaseUI.IsActive)
			{
				BaseUI.IsActive = true;
			}
		}
        
		/// <summary>
		/// Called after each Close command has run on the view model. Marks the screen hidden, in
		/// case no UI controller did so.
		/// </summary>
		public virtual void CloseExecuted(CloseCommand command)
		{
			BaseUI.IsActive = false;
		}
		#endregion
		#region View --> ViewModel
		public virtual void ExecuteShow()
		{
			var command = new ShowCommand();
			command.Sender = BaseUI;
			BaseUI.Show.OnNext(command);
		}
        
		public virtual void ExecuteClose()
		{
			var command = new CloseCommand();
			command.Sender = BaseUI;
			BaseUI.Close.OnNext(command);
		}
		#endregion
		#endregion

    }
}
