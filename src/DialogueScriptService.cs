/*
 * Exposes four C# methods to dialogue Lua scripts and turns their calls into uFrame commands or
 * state checks. OnEnable registers each method under its own name, and OnDisable unregisters the
 * same names, so Lua can reach them only while the component is enabled. Unlock requests go to
 * IAPEventService as UnlockIAPQuestEventCommand. Tutorial requests are deferred into the
 * normal-status action queue, and the queued action later publishes an OpenTutorialCommand.
 */
using System.Collections.Generic;
using Welravia;
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.Serialization;
using PixelCrushers.DialogueSystem;

namespace Welravia
{
    /// <summary>
    /// Handles the script functions that dialogues call
    /// </summary>
    public class DialogueScriptService : DialogueScriptServiceBase
    {
        [Inject("GameManager")]
        public GameManagerViewModel gameManager;

        private void OnEnable()
        {
            // GetMethod with only a name finds public methods alone. Each registered method must
            // stay public and keep this exact name, or GetMethod returns null.
            PixelCrushers.DialogueSystem.Lua.RegisterFunction("UnlockIAPQuestEvent", this, typeof(DialogueScriptService).GetMethod("UnlockIAPQuestEvent"));
            PixelCrushers.DialogueSystem.Lua.RegisterFunction("IsCurIAPQuestEvent", this, typeof(DialogueScriptService).GetMethod("IsCurIAPQuestEvent"));
            PixelCrushers.DialogueSystem.Lua.RegisterFunction("IsOnIAPQuestEvent", this, typeof(DialogueScriptService).GetMethod("IsOnIAPQuestEvent"));
            PixelCrushers.DialogueSystem.Lua.RegisterFunction("ShowTutorial", this, typeof(DialogueScriptService).GetMethod("ShowTutorial"));
        }

        private void OnDisable()
        {
            // Unregisters the same four names, so Lua can't call into a disabled component.
            PixelCrushers.DialogueSystem.Lua.UnregisterFunction("UnlockIAPQuestEvent");
            PixelCrushers.DialogueSystem.Lua.UnregisterFunction("IsCurIAPQuestEvent");
            PixelCrushers.DialogueSystem.Lua.UnregisterFunction("IsOnIAPQuestEvent");
            PixelCrushers.DialogueSystem.Lua.UnregisterFunction("ShowTutorial");
        }

        public void UnlockIAPQuestEvent(string questMainName)
        {
            // Publishes only when the quest's IsEventUnlocked field is false. IAPEventService sets
            // that field, so repeated script calls don't queue repeated popups. ByDebugUI stays
            // false, which makes IAPEventService show the unlock popup.
            if (!PixelCrushers.DialogueSystem.DialogueLua.GetQuestField(questMainName, "IsEventUnlocked").AsBool)
            {
                this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = questMainName });
            }
        }

        public bool IsCurIAPQuestEvent(string eventMainName)
        {
            // Ordinal comparison with the variable that IAPEventService sets when an event is
            // played and empties when it ends or is canceled.
            return string.Equals(PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurIAPQuestEventMainName").AsString, eventMainName);
        }

        public bool IsOnIAPQuestEvent()
        {
            return JHTools.IsOnIAPQuestEvent();
        }

        public void ShowTutorial(string category)
        {
            // Tutorials are queued only while MMTools.DidNotSeeFirstEnding() returns true;
            // otherwise the call does nothing.
            if (!MMTools.DidNotSeeFirstEnding())
                return;

            // Built now but published only when the queued Tutorial action runs. Accumulated is
            // always used for tutorials requested from dialogue.
            var command = new OpenTutorialCommand()
            {
                Category = category,
                TutorialOpenType = TutorialOpenType.Accumulated
            };

            this.Publish(new AddActionToNormalStatusActionCommand()
            {
                NormalStatusActionInfo = new NormalStatusActionInfo()
                {
                    NormalStatusActionType = NormalStatusActionType.Tutorial,
                    Action = () => { this.Publish(command); }
                }
            });
        }
    }

    /// <summary>
    /// Command class of the DialogueScriptService
    /// </summary>
    public struct OpenTutorialCommand : uFrame.MVVM.IJSonSerializable
    {
        private TutorialOpenType _TutorialOpenType;

        /// <summary>
        /// Not written by Serialize or read by Deserialize, so a list set here is lost in a JSON
        /// round trip.
        /// </summary>
        private System.Collections.Generic.List<string> _AddtionalCategories;

        private string _Category;

        public TutorialOpenType TutorialOpenType
        {
            get
            {
                return _TutorialOpenType;
            }
            set
            {
                _TutorialOpenType = value;
            }
        }

        public System.Collections.Generic.List<string> AddtionalCategories
        {
            get
            {
                return _AddtionalCategories;
            }
            set
            {
                _AddtionalCategories = value;
            }
        }

        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
            }
        }

        /// <summary>
        /// Serializes the Command
        /// </summary>
        /// <returns>The serialized command.</returns>
        public string Serialize()
        {
            var json = new uFrame.Json.JSONClass();
            // The enum is stored as its integer value. Reordering TutorialOpenType members would
            // change what previously written JSON decodes to.
            json.Add("TutorialOpenType", new uFrame.Json.JSONData((int)this.TutorialOpenType));
            json.Add("Category", new uFrame.Json.JSONData(this.Category));
            return json.ToString();
        }

        /// <summary>
        /// Deserializes the Command
        /// </summary>
        /// <param name="json">The json string to deserialize</param>
        public void Deserialize(string json)
        {
            var jsonObject = uFrame.Json.JSON.Parse(json);
            if ((jsonObject["TutorialOpenType"] != null))
            {
                this.TutorialOpenType = ((Welravia.TutorialOpenType)jsonObject["TutorialOpenType"].AsInt);
            }
            if ((jsonObject["Category"] != null))
            {
                this.Category = jsonObject["Category"].AsString;
            }
        }
    }
}
