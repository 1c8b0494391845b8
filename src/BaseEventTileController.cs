/*
 * Runs the shared object setup in the base classes for an event tile, then marks the object as a
 * trigger.
 */
using UnityEngine;
using uFrame.Kernel;
using UnityEngine.SceneManagement;
using uFrame.Kernel.Settings;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.MVVM;
using uFrame.Extensions;
using uFrame.Attributes;
using uFrame.ECS;
using UnityEngine.VR.WSA;
using UniRx;
using PixelCrushers.DialogueSystem;
namespace Welravia
{
    public class BaseEventTileController : BaseEventTileControllerBase {
        
        public override void SetupObject (BaseObjectViewModel baseObject, GameObject go) {
            base.SetupObject (baseObject, go);
            
            // Set after base.SetupObject, so this value replaces any type the base setup gave.
            // EventTileController inherits this method, so its tiles become triggers too.
            baseObject.ObjectType = ObjectType.Trigger;

        }
    }
}
