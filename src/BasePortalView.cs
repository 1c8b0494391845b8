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
	/// View of a portal; set up by BasePortalController.
	/// </summary>
    public class BasePortalView : BaseObjectView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
		public override Type ViewModelType
		{
			get { return typeof (BasePortalViewModel); }
		}

		#endregion
		
		/// <summary>
		/// The BasePortalController registered in the kernel's container.
		/// </summary>
		protected override BaseObjectController ObjectController
		{
			get { return uFrameKernel.Container.Resolve<BasePortalController>(); }
		}
		
		#endregion

    }
}
