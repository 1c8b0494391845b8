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
    /// Base class for the <see cref="IAPEventService"/> service.
    /// </summary>
    public class IAPEventServiceBase : uFrame.Kernel.SystemServiceMonoBehavior
    {

        // Setup

        public override void Setup()
        {
            // Keep the base call; the derived service subscribes to its events after it.
            base.Setup();
        }
    }
}
