using Welravia;
using UnityEngine;
using uFrame;
using uFrame.Kernel;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.Attributes;
using uFrame.Serialization;
using uFrame.MVVM.EventInterfaces;

namespace Welravia
{
    /// <summary>
    /// Base class for <see cref="DialogueScriptViewModel"/> service.
    /// </summary>
    public class DialogueScriptServiceBase : uFrame.Kernel.SystemServiceMonoBehavior
    {

        // Setup

        public override void Setup()
        {
            // Keep the base call; the derived service's setup relies on it.
            base.Setup();
        }
    }
}
