/*
 * Declares two view-model command types, HideCommand and HiddenCommand. Neither adds fields or
 * logic, so each carries only what ViewModelCommand provides.
 */
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;
using uFrame.IOC;
using uFrame.Kernel.Serialization;
using uFrame.Json;
using UnityEngine;
using System.Xml.Serialization;
using uFrame.Serialization;
using uFrame.Serialization.Surrogates;

namespace Welravia
{
	public class HideCommand : uFrame.MVVM.ViewModels.ViewModelCommand
	{
		
		public HideCommand()
		{
		}
		
	}
	
	public class HiddenCommand : uFrame.MVVM.ViewModels.ViewModelCommand
	{
		
		public HiddenCommand()
		{
		}
		
	}
}
