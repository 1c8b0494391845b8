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
	/// ConvenienceDebugUIViewBase: a panel of the debug UI. It is not a BaseUIView; its OnActive
	/// hook is public.
	/// </summary>
    public class ConvenienceDebugUIViewBase : ViewBase 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// The panel's view model is registered under this identifier.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return "ConvenienceDebugUI"; }
        }
        
		/// <summary>
		/// The panel keeps no state of its own, so a plain view model is bound.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (ViewModel); }
		}

		#endregion
		#endregion
		private bool _isBound;

		/// <summary>
		/// The panel is shown when it is bound, so OnActive runs then.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
			_isBound = true;
			OnActive();
		}

		/// <summary>
		/// Each later showing of the bound panel runs OnActive again.
		/// </summary>
		private void OnEnable()
		{
			if (_isBound) OnActive();
		}
		#region Hooks
		/// <summary>
		/// Empty by default; called when the panel is shown.
		/// </summary>
		public virtual void OnActive()
		{
		}
		#endregion

    }
}
