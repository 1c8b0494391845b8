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
	/// View of the playable character; set up by BasePlayerController.
	/// </summary>
    public class BasePlayerView : BaseObjectView 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
		public override Type ViewModelType
		{
			get { return typeof (BasePlayerViewModel); }
		}

		#endregion
		
		/// <summary>
		/// The BasePlayerController registered in the kernel's container.
		/// </summary>
		protected override BaseObjectController ObjectController
		{
			get { return uFrameKernel.Container.Resolve<BasePlayerController>(); }
		}
		
		#endregion

		/// <summary>
		/// The player's place in the isometric world.
		/// </summary>
		public IsoTools.IsoObject IsoObject
		{
			get { return GetComponent<IsoTools.IsoObject>(); }
		}

    }
}
