/*
 * Extends the generated BaseQuestPopupUI controller without adding behavior. Its initialize
 * override only calls the base, which registers each initialized view model with the injected
 * view-model manager.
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
namespace Welravia
{	
	public class BaseQuestPopupUIController : BaseQuestPopupUIControllerBase
	{
		
		public BaseQuestPopupUIController()
		{
		}
		public override void InitializeBaseQuestPopupUI(BaseQuestPopupUIViewModel viewModel)
		{
			base.InitializeBaseQuestPopupUI(viewModel);
		}
	}
}
