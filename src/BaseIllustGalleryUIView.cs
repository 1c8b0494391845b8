/*
 * Extends the generated gallery view so that UnlockAllPurchasedIllustsCommand events published
 * through OnEvent are forwarded to the gallery view model.
 */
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
	/// BaseIllustGalleryUIView
	/// </summary>
    public class BaseIllustGalleryUIView : BaseIllustGalleryUIViewBase 
    {
		#region Fields
		#endregion
		#region Properties
		#endregion
		#region Event Handlers
		protected override void SubscribeEvent ()
		{
			base.SubscribeEvent ();
			// The typed overload is chosen, which resets Sender to this view's model; DisposeWith
			// ties the subscription's lifetime to the view.
			this.OnEvent<UnlockAllPurchasedIllustsCommand>().Subscribe(x=>ExecuteUnlockAllPurchasedIllusts(x)).DisposeWith(this);
		}
		#endregion
    }
}
