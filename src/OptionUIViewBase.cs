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
	/// OptionUIViewBase
	/// </summary>
    public class OptionUIViewBase : BasePopupUIView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// The options popup has a view model of its own under this identifier.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return "OptionUI"; }
        }
        
		/// <summary>
		/// Only the common popup state is used: whether the options popup is shown.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (BasePopupUIViewModel); }
		}

		#endregion
		#endregion

    }
}
