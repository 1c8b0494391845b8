/*
 * Connects a UI view to a LondonJournalViewModel. InitializeViewModel seeds SelectedItem and
 * ItemIndexByChapterList from serialized fields. When its toggle is on, Bind subscribes the
 * virtual SelectedItemChanged hook to the SelectedItem property. The Execute methods carry user
 * actions to the model: each builds or accepts a command, sets Sender to the journal view model
 * and pushes it into the subject of the same name with OnNext. Save, Load and the item commands
 * share this one pattern and differ only in the subject used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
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
	/// LondonJournalUIViewBase
	/// </summary>
    public class LondonJournalUIViewBase : BaseUIView 
    {
		#region Fields
        
		/// <summary>
		/// Starting value for the model's SelectedItem, copied over only in InitializeViewModel.
		/// </summary>
		[UFGroup("View Model Properties"), HideInInspector, SerializeField]
        public Int32 _SelectedItem;
        
        
		/// <summary>
		/// Assigned directly to the model's ItemIndexByChapterList during InitializeViewModel, with
		/// no check for null.
		/// </summary>
		[UFGroup("View Model Properties"), SerializeField, HideInInspector]
        public List<List<Int32>> _ItemIndexByChapterList;
        
        
		/// <summary>
		/// Only-when-changed option forwarded to the SelectedItem property binding.
		/// </summary>
		[HideInInspector, SerializeField, UFGroup("SelectedItem"), FormerlySerializedAs("_SelectedItemonlyWhenChanged")]
        protected Boolean _SelectedItemOnlyWhenChanged;
        
        [HideInInspector, UFToggleGroup("SelectedItem")]
        public Boolean _BindSelectedItem = true;
        
        
		#endregion
		#region Properties
		
		
		#region IViewModelItemController Members
        
        public override string DefaultIdentifier
        {
            get { return base.DefaultIdentifier; }
        }
        
		public override Type ViewModelType
		{
			get { return typeof (LondonJournalViewModel); }
		}

			
		public LondonJournalViewModel LondonJournal
		{
			get { return (LondonJournalViewModel) ViewModelObject; }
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
            var vm = (LondonJournalViewModel) model;
            vm.SelectedItem = _SelectedItem;
            vm.ItemIndexByChapterList = _ItemIndexByChapterList;
		}
        
		/// <summary>
		/// This method provides a hook for binding the view and view model.
		/// </summary>
		public override void Bind()
		{
			base.Bind();
        if (_BindSelectedItem)
        {
            // Skipped when _BindSelectedItem is false, which leaves SelectedItemChanged with no
            // source.
            ViewBindings.BindProperty(this, LondonJournal.SelectedItemProperty, SelectedItemChanged,_SelectedItemOnlyWhenChanged);
        }
		}

		#endregion
        
		#region Signal Bindings
		#region ViewModel --> View
		/// <summary>
		/// Called by the binding with the new SelectedItem value; empty here.
		/// </summary>
		public virtual void SelectedItemChanged(Int32 arg1)
		{
		}
        
		#endregion
		#region View --> ViewModel
		/// <summary>
		/// Sender identifies the journal view model to the subject's subscribers; a fresh command
		/// gets no other data from this method.
		/// </summary>
		public virtual void ExecuteSave()
		{
			var command = new SaveCommand();
			command.Sender = LondonJournal;
			LondonJournal.Save.OnNext(command);
		}
        
		public virtual void ExecuteLoad()
		{
			var command = new LoadCommand();
			command.Sender = LondonJournal;
			LondonJournal.Load.OnNext(command);
		}
        
		public virtual void ExecuteReload()
		{
			var command = new ReloadCommand();
			command.Sender = LondonJournal;
			LondonJournal.Reload.OnNext(command);
		}
        
		public virtual void ExecuteLoadLondonJournalItems()
		{
			var command = new LoadLondonJournalItemsCommand();
			command.Sender = LondonJournal;
			LondonJournal.LoadLondonJournalItems.OnNext(command);
		}
        
		public virtual void ExecuteResetLondonJournalItems()
		{
			var command = new ResetLondonJournalItemsCommand();
			command.Sender = LondonJournal;
			LondonJournal.ResetLondonJournalItems.OnNext(command);
		}
        
		public virtual void ExecuteLoadLondonJournalItemHintInfo()
		{
			var command = new LoadLondonJournalItemHintInfoCommand();
			command.Sender = LondonJournal;
			LondonJournal.LoadLondonJournalItemHintInfo.OnNext(command);
		}
        
		public virtual void ExecuteRestoreLondonJournalItem()
		{
			var command = new RestoreLondonJournalItemCommand();
			command.Sender = LondonJournal;
			LondonJournal.RestoreLondonJournalItem.OnNext(command);
		}
        
		/// <summary>
		/// The typed overloads let callers pre-fill a command; only Sender is overwritten before
		/// publishing.
		/// </summary>
		public virtual void ExecuteSave(SaveCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.Save.OnNext(command);
		}
        
		public virtual void ExecuteLoad(LoadCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.Load.OnNext(command);
		}
        
		public virtual void ExecuteReload(ReloadCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.Reload.OnNext(command);
		}
        
		public virtual void ExecuteLoadLondonJournalItems(LoadLondonJournalItemsCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.LoadLondonJournalItems.OnNext(command);
		}
        
		public virtual void ExecuteResetLondonJournalItems(ResetLondonJournalItemsCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.ResetLondonJournalItems.OnNext(command);
		}
        
		public virtual void ExecuteLoadLondonJournalItemHintInfo(LoadLondonJournalItemHintInfoCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.LoadLondonJournalItemHintInfo.OnNext(command);
		}
        
		/// <summary>
		/// UnlockLondonJournalItem has only this typed form, so the caller must construct the
		/// command.
		/// </summary>
		public virtual void ExecuteUnlockLondonJournalItem(UnlockLondonJournalItemCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.UnlockLondonJournalItem.OnNext(command);
		}
        
		public virtual void ExecuteRestoreLondonJournalItem(RestoreLondonJournalItemCommand command)
		{
			command.Sender = LondonJournal;
			LondonJournal.RestoreLondonJournalItem.OnNext(command);
		}
        
		#endregion
		#endregion

    }
}
