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
	/// AdsHUDViewBase
	/// </summary>
    public class AdsHUDViewBase : BaseUIView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// The ads HUD button has a view model of its own, so closing it hides only this button.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return "AdsHUD"; }
        }
        
		/// <summary>
		/// Only the common UI state is used: whether the button is shown.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (BaseUIViewModel); }
		}

		#endregion
		#endregion

    }
}
