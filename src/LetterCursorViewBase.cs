/*
 * Attaches a view to a LetterCursorViewModel. During InitializeViewModel it only seeds the model's
 * IsUframeBindingFinished flag from a serialized inspector field. Bind adds no bindings beyond the
 * base class, and no commands are exposed.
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
	/// LetterCursorViewBase
	/// </summary>
    public class LetterCursorViewBase : ViewBase 
    {
		#region Fields
        
		/// <summary>
		/// Inspector value copied into the view model once at initialization; this class does not
		/// push later edits to the field into the model.
		/// </summary>
		[UFGroup("View Model Properties"), SerializeField, HideInInspector]
        public Boolean _IsUframeBindingFinished;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (LetterCursorViewModel); }
		}

			
		public LetterCursorViewModel LetterCursor
		{
			get { return (LetterCursorViewModel) ViewModelObject; }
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
            // The cast fails with an exception if the supplied model is not a
            // LetterCursorViewModel, the type ViewModelType declares.
            var vm = (LetterCursorViewModel) model;
            vm.IsUframeBindingFinished = _IsUframeBindingFinished;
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
		#endregion
		#endregion

    }
}
