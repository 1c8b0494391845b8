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
    /// Base class for the <see cref="DialogueScriptService"/> service.
    /// </summary>
    public class DialogueScriptServiceBase : uFrame.Kernel.SystemServiceMonoBehavior
    {

        // Setup

        public override void Setup()
        {
            // Keep the base call.
            base.Setup();
        }
    }
}
