/*
 * Ties a popup view to a BaseIllustGalleryUIViewModel. InitializeViewModel seeds the model's
 * ShouldUseCaption from a serialized inspector value. The Execute methods carry actions from the
 * view to the model: each builds or takes a command, stamps the gallery view model as Sender and
 * pushes it into the matching command subject with OnNext. Parameterless overloads create a fresh
 * command, while the typed overloads reuse the caller's command and overwrite any Sender it
 * carried.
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
	/// BaseIllustGalleryUIViewBase
	/// </summary>
    public class BaseIllustGalleryUIViewBase : BasePopupUIView 
    {
		#region Fields
        
		/// <summary>
		/// Serialized starting value for the view model's ShouldUseCaption; it is copied across
		/// only in InitializeViewModel.
		/// </summary>
		[UFGroup("View Model Properties"), HideInInspector, SerializeField]
        public Boolean _ShouldUseCaption;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (BaseIllustGalleryUIViewModel); }
		}

			
		public BaseIllustGalleryUIViewModel BaseIllustGalleryUI
		{
			get { return (BaseIllustGalleryUIViewModel) ViewModelObject; }
		}

		#endregion
		#endregion
		#region ViewModel EventDispatcher Members
		
		/// <summary>
		/// This method provides a hook for initializing the view.
		/// </summary>
		/// <param name="model"></param>
		protected override void InitializeViewModel(ViewModel model)
        {
            base.InitializeViewModel(model);
            // The cast throws if the model passed in is not a BaseIllustGalleryUIViewModel, the
            // type ViewModelType declares.
            var vm = (BaseIllustGalleryUIViewModel) model;
            vm.ShouldUseCaption = _ShouldUseCaption;
		}
        
		/// <summary>
		/// This method provides a hook for binding the view and view model.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		#endregion
		#region View --> ViewModel
		/// <summary>
		/// Issues a new LoadIllustItemsCommand; because Sender is set before OnNext, subscribers of
		/// the subject can read which view model raised it.
		/// </summary>
		public virtual void ExecuteLoadIllustItems()
		{
			var command = new LoadIllustItemsCommand();
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.LoadIllustItems.OnNext(command);
		}
        
		public virtual void ExecuteResetIllustItems()
		{
			var command = new ResetIllustItemsCommand();
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.ResetIllustItems.OnNext(command);
		}
        
		public virtual void ExecuteUnlockAllPurchasedIllusts()
		{
			var command = new UnlockAllPurchasedIllustsCommand();
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.UnlockAllPurchasedIllusts.OnNext(command);
		}
        
		public virtual void ExecuteLoadIllustItems(LoadIllustItemsCommand command)
		{
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.LoadIllustItems.OnNext(command);
		}
        
		public virtual void ExecuteResetIllustItems(ResetIllustItemsCommand command)
		{
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.ResetIllustItems.OnNext(command);
		}
        
		/// <summary>
		/// Only this command-taking form exists for UnlockIllust, so callers must construct the
		/// command themselves before calling.
		/// </summary>
		public virtual void ExecuteUnlockIllust(UnlockIllustCommand command)
		{
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.UnlockIllust.OnNext(command);
		}
        
		public virtual void ExecuteUnlockAllPurchasedIllusts(UnlockAllPurchasedIllustsCommand command)
		{
			command.Sender = BaseIllustGalleryUI;
			BaseIllustGalleryUI.UnlockAllPurchasedIllusts.OnNext(command);
		}
        
		#endregion
		#endregion

    }
}
