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
	/// View of an item or pickup; set up by BaseItemController.
	/// </summary>
    public class BaseItemView : BaseObjectView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
		public override Type ViewModelType
		{
			get { return typeof (BaseItemViewModel); }
		}

		#endregion
		
		/// <summary>
		/// The BaseItemController registered in the kernel's container.
		/// </summary>
		protected override BaseObjectController ObjectController
		{
			get { return uFrameKernel.Container.Resolve<BaseItemController>(); }
		}
		
		#endregion
		#region Methods
		
		/// <summary>
		/// Puts the pickup back out of sight once its reward is granted, so it can appear again.
		/// </summary>
		public void ResetObject()
		{
			gameObject.SetActive(false);
		}
		
		#endregion

    }
}
