/*
 * Links a view to a MapPieceViewModel. InitializeViewModel copies five serialized inspector values
 * into the model. Bind then subscribes the virtual IsUnlockedChanged and IsPlayerHereChanged hooks
 * to the model's properties, and registers SelectMapPieceExecuted for the SelectMapPiece command
 * through BindCommandExecuted, each behind its own toggle. ExecuteSelectMapPiece pushes selection
 * commands into the same SelectMapPiece subject that binding watches.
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
	/// MapPieceViewBase
	/// </summary>
    public class MapPieceViewBase : ViewBase 
    {
		#region Fields
        
		[HideInInspector, UFGroup("View Model Properties"), SerializeField]
        public Boolean _IsPlayerHere;
        
        
		/// <summary>
		/// The serialized LevelGroup and WorldGroup values are only copied into the model; this
		/// class has no property binding or hook for them.
		/// </summary>
		[SerializeField, UFGroup("View Model Properties"), HideInInspector]
        public LevelGroup _LevelGroup;
        
        
		[UFGroup("View Model Properties"), HideInInspector, SerializeField]
        public WorldGroup _WorldGroup;
        
        
		[HideInInspector, UFGroup("View Model Properties"), SerializeField]
        public Boolean _IsUFrameBindingFinished;
        
        
		[UFGroup("View Model Properties"), HideInInspector, SerializeField]
        public Boolean _IsUnlocked;
        
        
		/// <summary>
		/// Forwarded to the IsUnlocked binding as its only-when-changed option; the attribute keeps
		/// values saved under the old name.
		/// </summary>
		[FormerlySerializedAs("_IsUnlockedonlyWhenChanged")]
		[UFGroup("IsUnlocked"), SerializeField, HideInInspector]
        protected Boolean _IsUnlockedOnlyWhenChanged;
        
        
		[FormerlySerializedAs("_IsPlayerHereonlyWhenChanged")]
		[UFGroup("IsPlayerHere"), HideInInspector, SerializeField]
        protected Boolean _IsPlayerHereOnlyWhenChanged;
        
        [HideInInspector, UFToggleGroup("IsUnlocked")]
        public Boolean _BindIsUnlocked = true;
        
        [HideInInspector, UFToggleGroup("IsPlayerHere")]
        public Boolean _BindIsPlayerHere = true;
        
        /// <summary>
        /// When false, Bind does not register SelectMapPieceExecuted for the SelectMapPiece
        /// command.
        /// </summary>
        [UFToggleGroup("SelectMapPiece"), HideInInspector]
        public Boolean _BindSelectMapPiece = true;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (MapPieceViewModel); }
		}

			
		public MapPieceViewModel MapPiece
		{
			get { return (MapPieceViewModel) ViewModelObject; }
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
            // Throws on a model of another type; the five assignments below run after base
            // initialization.
            var vm = (MapPieceViewModel) model;
            vm.IsPlayerHere = _IsPlayerHere;
            vm.LevelGroup = _LevelGroup;
            vm.WorldGroup = _WorldGroup;
            vm.IsUFrameBindingFinished = _IsUFrameBindingFinished;
            vm.IsUnlocked = _IsUnlocked;
		}
        
		/// <summary>
		/// This method provides a hook for binding the view and view model.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
        if (_BindIsUnlocked)
        {
            ViewBindings.BindProperty(this, MapPiece.IsUnlockedProperty, IsUnlockedChanged,_IsUnlockedOnlyWhenChanged);
        }
        if (_BindIsPlayerHere)
        {
            ViewBindings.BindProperty(this, MapPiece.IsPlayerHereProperty, IsPlayerHereChanged,_IsPlayerHereOnlyWhenChanged);
        }
        if (_BindSelectMapPiece)
        {
            // Unlike the property bindings, this one takes no only-when-changed flag.
            ViewBindings.BindCommandExecuted(this, MapPiece.SelectMapPiece, SelectMapPieceExecuted);
        }
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		/// <summary>
		/// Receives each IsUnlocked value the binding delivers; empty by default.
		/// </summary>
		public virtual void IsUnlockedChanged(Boolean arg1)
		{
		}
        
		public virtual void IsPlayerHereChanged(Boolean arg1)
		{
		}
        
		/// <summary>
		/// Receives the SelectMapPieceCommand from the executed-command binding; empty by default.
		/// </summary>
		public virtual void SelectMapPieceExecuted(SelectMapPieceCommand command)
		{
		}
        
		#endregion
		#region View --> ViewModel
		/// <summary>
		/// Builds a fresh command with the piece's model as Sender and publishes it on the
		/// SelectMapPiece subject.
		/// </summary>
		public virtual void ExecuteSelectMapPiece()
		{
			var command = new SelectMapPieceCommand();
			command.Sender = MapPiece;
			MapPiece.SelectMapPiece.OnNext(command);
		}
        
		public virtual void ExecuteSelectMapPiece(SelectMapPieceCommand command)
		{
			command.Sender = MapPiece;
			MapPiece.SelectMapPiece.OnNext(command);
		}
        
		#endregion
		#endregion

    }
}
