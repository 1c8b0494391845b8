/*
 * Reuses the first modal popup view model held by the manager, or creates one if there is none.
 * The command's header, description, footer, and both buttons' labels and callbacks are copied
 * onto it before ExecuteShow is called. The two button commands are wired once in
 * InitializeBaseModalPopupUI and both route through ClickButton.
 */
using Welravia;
using uFrame.Kernel;
using uFrame.IOC;
using uFrame.MVVM.Commands;
using uFrame.MVVM.Services;
using uFrame.Serialization;
using uFrame.Serialization.Surrogates;
using  uFrame.MVVM.ViewModels;
using UnityEngine;
using uFrame.MVVM;
using uFrame.Json;
using UniRx;
using uFrame.MVVM.Converters;
using uFrame.MVVM.Views;
using uFrame.Entities;
using System.Linq;
namespace Welravia
{	
	public class BaseModalPopupUIController : BaseModalPopupUIControllerBase
	{
		
		public BaseModalPopupUIController()
		{
		}
		public override void InitializeBaseModalPopupUI(BaseModalPopupUIViewModel viewModel)
		{
			base.InitializeBaseModalPopupUI(viewModel);
			// The lambdas read Button1Callback and Button2Callback when the button is clicked, not
			// when they are wired. Callbacks that ShowModalPopup assigns later therefore take
			// effect without rebinding.
			viewModel.ClickButton1.Action = _ => ClickButton(viewModel, viewModel.Button1Callback);
			viewModel.ClickButton2.Action = _ => ClickButton(viewModel, viewModel.Button2Callback);
		}

		/// <summary>
		/// Every ShowModalPopupCommand fills the popup's texts and button callbacks and shows it.
		/// </summary>
		public override void Setup()
		{
			base.Setup();
			OnEvent<ShowModalPopupCommand>().Subscribe(ShowModalPopup);
		}

		void ShowModalPopup(ShowModalPopupCommand command)
		{
			// When a popup already exists, its fields are overwritten in place instead of a second
			// popup view model being created.
			var popup = BaseModalPopupUIViewModels.FirstOrDefault() ?? CreateBaseModalPopupUI();
			popup.Header = command.Header;
			popup.Description = command.Description;
			popup.Footer1 = command.Footer1;
			popup.Button1Description = command.Button1Description;
			popup.Button1Callback = command.Button1Callback;
			popup.Button2Description = command.Button2Description;
			popup.Button2Callback = command.Button2Callback;
			popup.ExecuteShow();
		}

		/// <summary>
		/// A button closes the popup, then runs its callback, which may show the next popup.
		/// </summary>
		void ClickButton(BaseModalPopupUIViewModel viewModel, System.Action callback)
		{
			viewModel.ExecuteClose();
			if (callback != null)
				callback();
		}
	}
}
