/*
 * Sets up an NPC by copying the view model's Name into NameInDB and taking its status from the
 * dialogue database actor of the same name.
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
    public class BaseNPCController : BaseNPCControllerBase {
        public override void SetupObject (BaseObjectViewModel baseObject, GameObject go) {
            base.SetupObject (baseObject, go);

            BaseNPCViewModel baseNPC = baseObject as BaseNPCViewModel;

            baseNPC.NameInDB = baseNPC.Name;

            var actor = DialogueManager.MasterDatabase.GetActor(baseNPC.Name);
            // If no actor has that name, the status falls back to ObjectStatus.Status_1. Otherwise
            // the actor's "Status" string is converted to the enum.
            baseNPC.ObjectStatus = (actor != null) ? MMTools.ConvertStringToEnum<ObjectStatus>(DialogueLua.GetActorField(baseNPC.Name, "Status").AsString) : ObjectStatus.Status_1 ;
        }
    }
}
