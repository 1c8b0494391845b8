using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UniRx;
using uFrame.Attributes;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;

using System;
using System.Linq;

namespace Welravia
{
    /// <summary>
    /// Shared controller layer of NPCs and the player; it adds nothing to the object controller.
    /// </summary>
    public class BaseCharacterController : BaseObjectController {
    }
}
