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
	/// Base view of a world object (item, NPC, player, portal, event tile). Once bound, it hands
	/// its view model and GameObject to its controller's SetupObject.
	/// </summary>
    public class BaseObjectView : ViewBase 
    {
		#region Properties
		
		
		#region IViewModelItemController Members
        
        /// <summary>
        /// Each world object has a view model of its own, registered under the GameObject's name
        /// (the actor name).
        /// </summary>
        public override string DefaultIdentifier
        {
            get { return gameObject.name; }
        }
        
		public BaseObjectViewModel BaseObject
		{
			get { return (BaseObjectViewModel) ViewModelObject; }
		}

		#endregion
		
		/// <summary>
		/// The controller whose SetupObject this view calls; each subclass returns its own.
		/// </summary>
		protected virtual BaseObjectController ObjectController
		{
			get { return null; }
		}
		
		#endregion
		#region ViewModel EventDispatcher Members
        
		/// <summary>
		/// Binds the view, then sets the object up through its controller.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
			ObjectController.SetupObject(BaseObject, gameObject);
		}

		#endregion

    }
}
