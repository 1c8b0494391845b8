/*
 * Connects a view to a BaseGameMessageUIViewModel and mirrors the model's
 * GameMessagePieceCollection as child views. Bind runs the base binding first. Then, if the toggle
 * is on, it hands the collection to ViewBindings.BindToViewCollection, along with the create,
 * added and removed hooks, the parent transform and the ordering flag. The hooks are virtual. The
 * added and removed hooks are empty here, so subclasses supply the per-piece behaviour.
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
	/// BaseGameMessageUIViewBase
	/// </summary>
    public class BaseGameMessageUIViewBase : BaseUIView 
    {
		#region Fields
        
		/// <summary>
		/// Transform handed to the collection binding as the parent for piece views;
		/// FormerlySerializedAs keeps values saved under the old lower-case field name.
		/// </summary>
		[SerializeField, UFGroup("GameMessagePieceCollection"), FormerlySerializedAs("_GameMessagePieceCollectionparent"), HideInInspector]
        protected Transform _GameMessagePieceCollectionParent;
        
        
		[FormerlySerializedAs("_GameMessagePieceCollectionviewFirst")]
		[SerializeField, UFGroup("GameMessagePieceCollection"), HideInInspector]
        protected Boolean _GameMessagePieceCollectionViewFirst;
        
        /// <summary>
        /// When false, Bind skips the collection binding entirely, so none of the three collection
        /// hooks are wired to the model.
        /// </summary>
        [UFToggleGroup("GameMessagePieceCollection"), HideInInspector]
        public Boolean _BindGameMessagePieceCollection = true;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (BaseGameMessageUIViewModel); }
		}

			
		/// <summary>
		/// Typed access to the bound view model; the explicit cast throws if ViewModelObject holds
		/// another type and yields null when it is null.
		/// </summary>
		public BaseGameMessageUIViewModel BaseGameMessageUI
		{
			get { return (BaseGameMessageUIViewModel) ViewModelObject; }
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
        if (_BindGameMessagePieceCollection)
        {
            ViewBindings.BindToViewCollection<BaseGameMessagePieceViewModel>(this, BaseGameMessageUI.GameMessagePieceCollection, GameMessagePieceCollectionCreateView, GameMessagePieceCollectionAdded, GameMessagePieceCollectionRemoved,_GameMessagePieceCollectionParent, _GameMessagePieceCollectionViewFirst);
        }
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		/// <summary>
		/// Default factory passed to the collection binding; it delegates to InstantiateView with
		/// the item's view model, and a subclass can override it to build piece views another way.
		/// </summary>
		public virtual ViewBase GameMessagePieceCollectionCreateView(ViewModel viewModel)
        {
            return InstantiateView(viewModel);
		}
        
		public virtual void GameMessagePieceCollectionAdded(ViewBase view)
		{
		}
        
		public virtual void GameMessagePieceCollectionRemoved(ViewBase view)
		{
		}
        
		#endregion
		#region View --> ViewModel
		#endregion
		#endregion

    }
}
