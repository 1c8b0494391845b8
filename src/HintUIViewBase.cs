/*
 * Binds a UI view to a GameHUDUIViewModel rather than a model type of its own, and adds only the
 * view-to-model ShowDirectly command. Its initialization and binding hooks just defer to the base
 * class. Both overloads stamp the HUD view model as Sender and push the command through the
 * ShowDirectly subject.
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
	/// HintUIViewBase
	/// </summary>
    public class HintUIViewBase : BaseUIView 
    {
		#region Fields
		#endregion
        
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (GameHUDUIViewModel); }
		}

			
		/// <summary>
		/// Casts ViewModelObject to the HUD model declared by ViewModelType; it throws if the view
		/// is bound to a different view model type.
		/// </summary>
		public GameHUDUIViewModel GameHUDUI
		{
			get { return (GameHUDUIViewModel) ViewModelObject; }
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
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		#endregion
		#region View --> ViewModel
		public virtual void ExecuteShowDirectly()
		{
			var command = new ShowDirectlyCommand();
			command.Sender = GameHUDUI;
			GameHUDUI.ShowDirectly.OnNext(command);
		}
        
		/// <summary>
		/// Any Sender already on the passed command is replaced with the HUD view model before the
		/// command is published.
		/// </summary>
		public virtual void ExecuteShowDirectly(ShowDirectlyCommand command)
		{
			command.Sender = GameHUDUI;
			GameHUDUI.ShowDirectly.OnNext(command);
		}
        
		#endregion
		#endregion

    }
}
