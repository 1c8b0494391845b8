/*
 * Binds a popup view to a MapUIViewModel and mirrors its MapPieceCollection as child views through
 * BindToViewCollection. The binding uses virtual create, added and removed hooks, a parent
 * transform and an ordering flag. The Execute methods send SetupMapPiece and
 * CheckAndUnlockLevelGroup commands to the model, each stamped with the map view model as Sender.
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
	/// MapUIViewBase
	/// </summary>
    public class MapUIViewBase : BasePopupUIView 
    {
		#region Fields
        
		/// <summary>
		/// Parent transform given to the collection binding for the piece views it manages.
		/// </summary>
		[UFGroup("MapPieceCollection"), SerializeField, HideInInspector, FormerlySerializedAs("_MapPieceCollectionparent")]
        protected Transform _MapPieceCollectionParent;
        
        
		/// <summary>
		/// Ordering flag passed straight through as the binding's viewFirst argument.
		/// </summary>
		[FormerlySerializedAs("_MapPieceCollectionviewFirst")]
		[SerializeField, HideInInspector, UFGroup("MapPieceCollection")]
        protected Boolean _MapPieceCollectionViewFirst;
        
        [HideInInspector, UFToggleGroup("MapPieceCollection")]
        public Boolean _BindMapPieceCollection = true;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (MapUIViewModel); }
		}

			
		public MapUIViewModel MapUI
		{
			get { return (MapUIViewModel) ViewModelObject; }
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
		}
        
		/// <summary>
		/// This method provides a hook for binding the view and view model.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
        if (_BindMapPieceCollection)
        {
            ViewBindings.BindToViewCollection<MapPieceViewModel>(this, MapUI.MapPieceCollection, MapPieceCollectionCreateView, MapPieceCollectionAdded, MapPieceCollectionRemoved,_MapPieceCollectionParent, _MapPieceCollectionViewFirst);
        }
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		/// <summary>
		/// Default view factory for collection items; it calls InstantiateView with each item's
		/// view model and returns whatever view that call creates.
		/// </summary>
		public virtual ViewBase MapPieceCollectionCreateView(ViewModel viewModel)
        {
            return InstantiateView(viewModel);
		}
        
		/// <summary>
		/// The added and removed hooks are empty here and exist for subclasses to react to piece
		/// views entering or leaving.
		/// </summary>
		public virtual void MapPieceCollectionAdded(ViewBase view)
		{
		}
        
		public virtual void MapPieceCollectionRemoved(ViewBase view)
		{
		}
        
		#endregion
		#region View --> ViewModel
		public virtual void ExecuteSetupMapPiece()
		{
			var command = new SetupMapPieceCommand();
			command.Sender = MapUI;
			MapUI.SetupMapPiece.OnNext(command);
		}
        
		public virtual void ExecuteSetupMapPiece(SetupMapPieceCommand command)
		{
			command.Sender = MapUI;
			MapUI.SetupMapPiece.OnNext(command);
		}
        
		/// <summary>
		/// Typed form: the caller sets Argument, and only Sender is overwritten here.
		/// </summary>
		public virtual void ExecuteCheckAndUnlockLevelGroup(CheckAndUnlockLevelGroupCommand command)
		{
			command.Sender = MapUI;
			MapUI.CheckAndUnlockLevelGroup.OnNext(command);
		}
        
		/// <summary>
		/// CheckAndUnlockLevelGroup
		/// </summary>
		public virtual void ExecuteCheckAndUnlockLevelGroup(Boolean arg)
		{
			// Builds a command carrying the flag as Argument; for example,
			// ExecuteCheckAndUnlockLevelGroup(true) publishes a command with Argument true and
			// Sender MapUI.
			var command = new CheckAndUnlockLevelGroupCommand();
			command.Sender = MapUI;
			command.Argument = arg;
			MapUI.CheckAndUnlockLevelGroup.OnNext(command);
		}
        
		#endregion
		#endregion

    }
}
