/*
 * Portal setup reads the portal's type, status and unlock flag from the dialogue database actor
 * that shares its name. It classifies the portal as a map or inner portal from that name and
 * records its GameObject in the shared game manager. Inner portals then build their list of next
 * levels. ExecuteSetupNextLevel runs the command that BasePortalControllerBase bound, which calls
 * SetupNextLevel in this class.
 */
using UnityEngine;
using System.Collections.Generic;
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
    public class BasePortalController : BasePortalControllerBase {

        [Inject("GameManager")]
        public GameManagerViewModel GameManager { get; set; }

        public override void SetupObject(BaseObjectViewModel baseObject, GameObject go)
        {
            base.SetupObject(baseObject, go);
            Debug.Log("SetupObject", go);
            var basePortal = baseObject as BasePortalViewModel;

            var actor = DialogueManager.MasterDatabase.GetActor(basePortal.Name);

            // The "ObjectType" and "Status" fields are strings converted to enums, and
            // "IsUnlocked" is read as a bool. All three are looked up by the portal's Name.
            basePortal.ObjectType = MMTools.ConvertStringToEnum<ObjectType>(DialogueLua.GetActorField(basePortal.Name, "ObjectType").AsString);
            basePortal.ObjectStatus = MMTools.ConvertStringToEnum<ObjectStatus>(DialogueLua.GetActorField(basePortal.Name, "Status").AsString);
            basePortal.IsUnlocked = DialogueLua.GetActorField(basePortal.Name, "IsUnlocked").AsBool;
            // A name containing "Map" (case-sensitive) makes a map portal; anything else is an
            // inner portal. For example, "Gate_Map" gives Map and "Gate_Town" gives Inner.
            basePortal.Type = baseObject.Name.Contains("Map") ? PortalType.Map : PortalType.Inner;

            if (basePortal.Type == PortalType.Inner)
                basePortal.ExecuteSetupNextLevel();

            // Added without a Contains check, so setting up the same portal twice lists its
            // GameObject twice.
            GameManager.PortalCollection.Add(go);
        }

        public override void SetupNextLevel(BasePortalViewModel basePortal)
        {
            base.SetupNextLevel(basePortal);
            Debug.Log("SetupNextLevel");
            // The name is split on '_' and the first two parts are dropped; the rest are level
            // names. For example, "Gate_1_Forest_Cave" becomes [Gate, 1, Forest, Cave] and leaves
            // [Forest, Cave].
            List<string> nextLevelList = new List<string>(basePortal.Name.Split('_'));

            // RemoveRange throws ArgumentException when the name has fewer than two '_'-separated
            // parts.
            nextLevelList.RemoveRange(0, 2);

            for (int i = 0; i < nextLevelList.Count; ++i)
            {
                LevelInfo newLevelInfo = new LevelInfo();
                // Exact, case-sensitive match against location names in the master database. With
                // no match, Find returns null and reading Name throws.
                newLevelInfo.LevelName = DialogueManager.MasterDatabase.locations.Find((location) =>
                {
                    return string.Equals(location.Name, nextLevelList[i]);

                }).Name;
                // Each level's "LevelGroup" field is read from the location of the same name.
                newLevelInfo.LevelGroup = DialogueLua.GetLocationField(newLevelInfo.LevelName, "LevelGroup").AsString;
                Debug.LogFormat("Add nextLevel to list. LevelName : {0}, LevelGroup : {1}", newLevelInfo.LevelName, newLevelInfo.LevelGroup);
                // Appended and never cleared here, so a second SetupNextLevel on the same portal
                // adds its levels again.
                basePortal.NextLevelCollections.Add(newLevelInfo);
            }
        }
    }
}
