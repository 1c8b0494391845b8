/*
 * Provides a debug panel that edits save data and quest state directly. Bind wires two buttons, a
 * toggle and an input field to private handlers, and OnActive fills the input field from the saved
 * ending count. The IAP button publishes one UnlockIAPQuestEventCommand per hidden quest with
 * ByDebugUI set, which IAPEventService handles. The complete-all button writes completion fields
 * into the dialogue system's Lua quest and location tables, then publishes a save command followed
 * by a load command. The three command structs below carry these messages.
 */
using System.Collections.Generic;
using uFrame.MVVM;
using uFrame.MVVM.Bindings;
using uFrame.Kernel;
using uFrame.IOC;
using uFrame.MVVM.Services;
using uFrame.Attributes;
using uFrame.Serialization;
using uFrame.MVVM.EventInterfaces;

namespace Welravia
{
    /// <summary>
    /// View class for <see cref="ConvenienceDebugUIViewModel"/>.
    /// </summary>
    public class ConvenienceDebugUIView : ConvenienceDebugUIViewBase
    {
        public UnityEngine.UI.Button allIAPEventUnlockButton;

        public UnityEngine.UI.Button completeAllEventButton;

        /// <summary>
        /// Shows and edits the saved ending count. A new value is saved only when editing ends and
        /// the text parses as an int.
        /// </summary>
        public UnityEngine.UI.InputField endingCountInputField;

        /// <summary>
        /// Switches Unity's default logger on or off.
        /// </summary>
        public UnityEngine.UI.Toggle showLogToggle;

        /// <summary>
        /// Binds the <see cref="ConvenienceDebugUIViewModel"/> to the <see cref="ConvenienceDebugUIView"/>
        /// </summary>
        public override void Bind()
        {
            base.Bind();
            this.BindButtonToHandler(this.allIAPEventUnlockButton, OnAllIAPEventUnlockButtonClicked);
            this.BindButtonToHandler(this.completeAllEventButton, OnCompleteAllQuestButtonClicked);
            this.BindToggleToHandler(this.showLogToggle, OnShowLogToggled);
            // onEndEdit fires when editing finishes, not on each keystroke, so the save runs once
            // per edit.
            this.endingCountInputField.onEndEdit.AddListener(OnInputEndingCountEndEdit);
        }

        public override void OnActive()
        {
            base.OnActive();
            // Reads the save-data record each time the view becomes active. The field then shows
            // the current saved ending count, not a value left from an earlier activation.
            var savedata = new GameDataEditor.GDEGame_SaveDataData(GameDataEditor.GDEItemKeys.Game_SaveData_SaveData);
            this.endingCountInputField.text = savedata.endingCount.ToString();
        }

        private void OnShowLogToggled(bool active)
        {
            // Logged before the switch. Turning logging off still prints this line, while turning
            // it on from a disabled state prints nothing.
            UnityEngine.Debug.Log("active : " + active);
            UnityEngine.Debug.logger.logEnabled = active;
        }

        private void OnInputEndingCountEndEdit(string text)
        {
            int value = 0;
            // Text that doesn't parse, such as "" or "abc", leaves the saved value unchanged, and
            // nothing is written.
            if (int.TryParse(text, out value))
            {
                var savedata = new GameDataEditor.GDEGame_SaveDataData(GameDataEditor.GDEItemKeys.Game_SaveData_SaveData);
                savedata.endingCount = value;
                // Writes the changed record to storage at once, not at the next game save.
                GameDataEditor.GDEDataManager.Save();
            }
        }

        private void OnAllIAPEventUnlockButtonClicked()
        {
            UnityEngine.Debug.Log("OnAllIAPEventUnlockButtonClicked");
            // ByDebugUI makes IAPEventService set IsEventUnlocked without queuing an unlock popup.
            // The twelve commands for Quest_18 through Quest_29 therefore don't stack twelve
            // popups.
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_18", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_19", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_20", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_21", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_22", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_23", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_24", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_25", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_26", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_27", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_28", ByDebugUI = true });
            this.Publish(new UnlockIAPQuestEventCommand() { QuestMainName = "Quest_29", ByDebugUI = true });
        }

        private void OnCompleteAllQuestButtonClicked()
        {
            UnityEngine.Debug.Log("BuildEventInOrderOfGameDict");
            // Selects every dialogue database item whose name contains one of four case-sensitive
            // substrings. Each match is treated as a quest whose entries are all marked completed
            // at least once.
            var list = PixelCrushers.DialogueSystem.DialogueManager.MasterDatabase.items.FindAll(Item => Item.Name.Contains("Quest") || Item.Name.Contains("LevelChange") || Item.Name.Contains("Minigame") || Item.Name.Contains("Direction"));

            for(int i = 0; i < list.Count; i++)
            {
                var eventDetailInfo = new EventDetailInfo(list[i].Name);
                // Built as a comma-separated list of entry numbers 1..EntrySize. For example,
                // EntrySize 3 gives "1,2,3", and an EntrySize of 0 or less leaves it empty.
                var entryCompletedAtLeastOnceList = string.Empty;

                for(int j = 1; j <= eventDetailInfo.EntrySize; j++)
                {
                    // The first number goes in without a leading comma; each later one is prefixed
                    // with one.
                    if (MMTools.IsNullOrEmptyOrNil(entryCompletedAtLeastOnceList))
                    {
                        entryCompletedAtLeastOnceList += j;
                    }
                    else
                    {
                        entryCompletedAtLeastOnceList += ("," + j);
                    }
                }

                // Keyed by the MainName that EventDetailInfo derives, not by the raw item name
                // used to find the quest.
                PixelCrushers.DialogueSystem.DialogueLua.SetQuestField(eventDetailInfo.MainName, "EntryCompletedAtLeastOnceList", entryCompletedAtLeastOnceList);
                PixelCrushers.DialogueSystem.DialogueLua.SetQuestField(eventDetailInfo.MainName, "IsCompletedAtLeastOnce", true);
            }

            // Level groups are unlocked after all quest fields are written and before the save and
            // load commands are published.
            UnlockAllLevelGroup();

            // Save is published before load, so both run after every Lua field above has been set.
            this.Publish(new SaveGameDataCommand());
            this.Publish(new LoadGameDataCommand());
        }

        private void UnlockAllLevelGroup()
        {
            // Uses every LevelGroup enum name, so a new enum member is covered without changing
            // this method. Each location is named "LevelGroup_" plus the member name.
            var list = System.Enum.GetNames(typeof(LevelGroup));

            for(int i = 0; i < list.Length; i++)
            {
                PixelCrushers.DialogueSystem.DialogueLua.SetLocationField("LevelGroup_" + list[i], "IsUnlocked", true);
            }
        }
    }

    /// <summary>
    /// Command class of the ConvenienceDebugUIView
    /// </summary>
    public struct UnlockIAPQuestEventCommand : uFrame.MVVM.IJSonSerializable
    {

        /// <summary>
        /// Defaults to false. Publishers that don't set it, such as DialogueScriptService, get the
        /// popup path in IAPEventService.
        /// </summary>
        private bool _ByDebugUI;

        private string _QuestMainName;

        public bool ByDebugUI
        {
            get
            {
                return _ByDebugUI;
            }
            set
            {
                _ByDebugUI = value;
            }
        }

        public string QuestMainName
        {
            get
            {
                return _QuestMainName;
            }
            set
            {
                _QuestMainName = value;
            }
        }

        /// <summary>
        /// Serializes the Command
        /// </summary>
        /// <returns>The serialized command.</returns>
        public string Serialize()
        {
            uFrame.Json.JSONClass jsonObject = new uFrame.Json.JSONClass();
            // Both fields are always written. Deserialize reads them back under the same key
            // names, so renaming a key here needs the same change there.
            jsonObject.Add("ByDebugUI", new uFrame.Json.JSONData(ByDebugUI));
            jsonObject.Add("QuestMainName", new uFrame.Json.JSONData(QuestMainName));
            return jsonObject.ToString();
        }

        /// <summary>
        /// Deserializes the Command
        /// </summary>
        /// <param name="json">The json string to deserialize</param>
        public void Deserialize(string json)
        {
            uFrame.Json.JSONNode jsonObject = uFrame.Json.JSON.Parse(json);
            // A key missing from the JSON leaves the matching field at its current value.
            if (jsonObject["ByDebugUI"] != null)
            {
                ByDebugUI = jsonObject["ByDebugUI"].AsBool;
            }
            if (jsonObject["QuestMainName"] != null)
            {
                QuestMainName = jsonObject["QuestMainName"].AsString;
            }
        }
    }

    /// <summary>
    /// Command class of the ConvenienceDebugUIView
    /// </summary>
    public struct SaveGameDataCommand : uFrame.MVVM.IJSonSerializable
    {

        /// <summary>
        /// Serializes the Command
        /// </summary>
        /// <returns>The serialized command.</returns>
        public string Serialize()
        {
            // Carries no data. It serializes to an empty JSON object, and Deserialize ignores its
            // input.
            uFrame.Json.JSONClass jsonObject = new uFrame.Json.JSONClass();
            return jsonObject.ToString();
        }

        /// <summary>
        /// Deserializes the Command
        /// </summary>
        /// <param name="json">The json string to deserialize</param>
        public void Deserialize(string json)
        {
        }
    }

    /// <summary>
    /// Command class of the ConvenienceDebugUIView
    /// </summary>
    public struct LoadGameDataCommand : uFrame.MVVM.IJSonSerializable
    {

        /// <summary>
        /// Serializes the Command
        /// </summary>
        /// <returns>The serialized command.</returns>
        public string Serialize()
        {
            // Same empty shape as SaveGameDataCommand: no fields are written or read.
            uFrame.Json.JSONClass jsonObject = new uFrame.Json.JSONClass();
            return jsonObject.ToString();
        }

        /// <summary>
        /// Deserializes the Command
        /// </summary>
        /// <param name="json">The json string to deserialize</param>
        public void Deserialize(string json)
        {
        }
    }
}
