/*
 * Sets up item objects. Each item takes its type and status from the dialogue database actor whose
 * name matches the view model's Name. Its GameObject is also recorded once in the shared game
 * manager's item list, which is injected under "GameManager".
 */
using UnityEngine;
using System.Linq;
using uFrame.Kernel;
using UnityEngine.SceneManagement;
using uFrame.Kernel.Settings;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.MVVM;
using uFrame.Extensions;
using uFrame.Attributes;
using uFrame.ECS;
using System;
using UnityEngine.VR.WSA;
using UniRx;
using PixelCrushers.DialogueSystem;
namespace Welravia
{
    public class BaseItemController : BaseItemControllerBase {
        [Inject("GameManager")]
        public GameManagerViewModel GameManager { get; set; }

        public override void SetObjectStatus(BaseObjectViewModel baseObject, ObjectStatus status)
        {
            base.SetObjectStatus(baseObject, status);

            // Assigned after base.SetObjectStatus, so this is the status left on the view model.
            baseObject.ObjectStatus = status;
        }

        public override void SetupObject(BaseObjectViewModel baseObject, GameObject go)
        {
            base.SetupObject(baseObject, go);

            var baseItem = baseObject as BaseItemViewModel;

            var actor = DialogueManager.MasterDatabase.GetActor(baseItem.Name);
            if (actor != null)
            {
                // Runs only when an actor with that name exists; otherwise the type and status
                // stay as the base setup left them. The "ObjectType" and "Status" fields are read
                // as strings and converted to enums by MMTools.ConvertStringToEnum.
                baseItem.ObjectType = MMTools.ConvertStringToEnum<ObjectType>(DialogueLua.GetActorField(baseItem.Name, "ObjectType").AsString);
                baseItem.ObjectStatus = MMTools.ConvertStringToEnum<ObjectStatus>(DialogueLua.GetActorField(baseItem.Name, "Status").AsString);
            }

            // A null GameObject is skipped. The Contains check keeps a repeated setup from listing
            // the same GameObject twice.
            if (go != null && !GameManager.ItemCollection.Contains(go))
            {
                GameManager.ItemCollection.Add(go);
            }
        }
    }
}
