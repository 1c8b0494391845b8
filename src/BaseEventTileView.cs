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
	/// View of an event-trigger tile; set up by BaseEventTileController.
	/// </summary>
    public class BaseEventTileView : BaseObjectView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
		public override Type ViewModelType
		{
			get { return typeof (BaseEventTileViewModel); }
		}

		#endregion
		
		/// <summary>
		/// The BaseEventTileController registered in the kernel's container.
		/// </summary>
		protected override BaseObjectController ObjectController
		{
			get { return uFrameKernel.Container.Resolve<BaseEventTileController>(); }
		}
		
		#endregion

    }
}
