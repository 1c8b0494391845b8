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
	/// SharingUIViewBase
	/// </summary>
    public class SharingUIViewBase : BaseUIView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// The share button has a view model of its own under this identifier.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return "SharingUI"; }
        }
        
		/// <summary>
		/// Only the common UI state is used.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (BaseUIViewModel); }
		}

		#endregion
		#endregion

    }
}
