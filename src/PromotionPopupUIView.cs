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
	/// One promotion panel of the promotion popup. PromotionPopupRootView shows the panel whose
	/// key matches the requested promotion and hides the others.
	/// </summary>
    public class PromotionPopupUIView : ViewBase 
    {
		#region Fields
        
		/// <summary>
		/// The game-data key of the promotion this panel shows.
		/// </summary>
        public string promotionGDEKey;
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
		/// <summary>
		/// The promotion popup's view model, shared with PromotionPopupRootViewBase.
		/// </summary>
		public override Type ViewModelType
		{
			get { return typeof (PromotionPopupUIViewModel); }
		}

		#endregion
		#endregion

    }
}
