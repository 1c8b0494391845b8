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
	/// PackagePopupViewBase
	/// </summary>
    public class PackagePopupViewBase : BaseUIView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// The view model of PackagePopupRootViewBase, so each panel's container follows the package popup.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return "PackagePopupUI"; }
        }
        
		/// <summary>
		/// Only the common popup state is used.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (BasePopupUIViewModel); }
		}

		#endregion
		#endregion

    }
}
