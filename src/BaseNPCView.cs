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
	/// View of an NPC; set up by BaseNPCController.
	/// </summary>
    public class BaseNPCView : BaseObjectView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
		public override Type ViewModelType
		{
			get { return typeof (BaseNPCViewModel); }
		}

		#endregion
		
		/// <summary>
		/// The BaseNPCController registered in the kernel's container.
		/// </summary>
		protected override BaseObjectController ObjectController
		{
			get { return uFrameKernel.Container.Resolve<BaseNPCController>(); }
		}
		
		#endregion

    }
}
