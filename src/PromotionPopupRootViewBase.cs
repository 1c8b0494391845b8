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
	/// PromotionPopupRootViewBase
	/// </summary>
    public class PromotionPopupRootViewBase : BasePopupUIView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// Returns the base identifier unchanged; PromotionPopupUIView shares the same view model.
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		/// <summary>
		/// This view binds to PromotionPopupUIViewModel, the view model of the promotion popup.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (PromotionPopupUIViewModel); }
		}

		#endregion
		#endregion

    }
}
