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
	/// PackagePopupRootViewBase
	/// </summary>
    public class PackagePopupRootViewBase : BasePopupUIView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// Shared with PackagePopupViewBase, so the package panels are shown and hidden with the root.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return "PackagePopupUI"; }
        }
        
		/// <summary>
		/// Only the common popup state is used: whether the package popup is shown.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (BasePopupUIViewModel); }
		}

		#endregion
		#endregion

    }
}
