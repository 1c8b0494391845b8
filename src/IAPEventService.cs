/*
 * Runs hidden (IAP) quest events through dialogue Lua variables and uFrame events. An unlock
 * command sets the quest's IsEventUnlocked field and, unless it came from the debug panel, queues
 * a popup. A play command snapshots scene, player, last saved quests and date into
 * JustBeforeIAPQuestEvent variables, records CurIAPQuestEventMainName, announces Start and loads
 * the event scene. Returning, or reaching the main menu mid-event, copies the snapshot back,
 * empties it and announces End or Cancel; a return command also reloads the earlier scene. Play
 * must precede return or cancel, which read its snapshot.
 */
using System.Text;
using Welravia;
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.Serialization;
using UniRx;

namespace Welravia
{
    /// <summary>
    /// Handles the hidden (IAP) quest events
    /// </summary>
    public class IAPEventService : IAPEventServiceBase
    {
        /// <summary>
        /// Joined with the quest main name to form the localization key of the popup's extra line.
        /// For example, Quest_18 gives Local_HiddenQuest_AdditionalMessage_Quest_18.
        /// </summary>
        private const string ADDITIONAL_MESSAGE_LOCALKEY_PREFIX = "Local_HiddenQuest_AdditionalMessage_";

        /// <summary>
        /// Reused for every popup description and cleared before each use.
        /// </summary>
        private StringBuilder _sb = new StringBuilder();

        public override void Setup()
        {
            base.Setup();
            // Every subscription is disposed together with the service.
            this.OnEvent<UnlockIAPQuestEventCommand>().Subscribe(OnUnlockIAPQuestEvent).DisposeWith(this);
            // Only Start passes this filter. The End and Cancel events this service publishes are
            // not handled here.
            this.OnEvent<IAPQuestEventEvent>().Where(a => a.State == IAPQuestEventState.Start).Subscribe(_ => OnIAPEventStart()).DisposeWith(this);
            // Reaching the main menu while an event is running counts as a cancel, handled without
            // the scene transition ReturnToMainStory performs.
            this.OnEvent<GameStatusChangedEvent>().Where(a => a.Status == GameStatus.GameToMainMenu && JHTools.IsOnIAPQuestEvent()).Subscribe(_ => OnIAPEventCancel()).DisposeWith(this);
            this.OnEvent<PlayIAPQuestEventCommand>().Subscribe(PlayIAPQuestEvent).DisposeWith(this);
            this.OnEvent<ReturnToMainStoryCommand>().Subscribe(a => ReturnToMainStory(a.IsCanceled)).DisposeWith(this);
        }

        private void OnUnlockIAPQuestEvent(UnlockIAPQuestEventCommand command)
        {
            // The field is set for every command, debug or not.
            // DialogueScriptService.UnlockIAPQuestEvent checks it to skip quests that are already
            // unlocked.
            PixelCrushers.DialogueSystem.DialogueLua.SetQuestField(command.QuestMainName, "IsEventUnlocked", true);

            if (!command.ByDebugUI)
            {
                // The popup is wrapped in a queued action of type IAPQuestOpen rather than shown
                // at once. Its first button publishes OpenTimelineUICommand, and its second
                // publishes ShowTimelineUINewNoticeCommand.
                var showPopupCommand = new ShowModalPopupCommand()
                {
                    Header = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Unlock),
                    Description = GetUnlockIAPQuestPopupDescription(command.QuestMainName),
                    Footer1 = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_HiddenQuestWasUnlocked_Description),
                    Button1Callback = () => { this.Publish(new OpenTimelineUICommand()); },
                    Button1Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Move),
                    Button2Callback = () => { this.Publish(new ShowTimelineUINewNoticeCommand()); },
                    Button2Description = ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_Close)
                };

                this.Publish(new AddActionToNormalStatusActionCommand()
                {
                    NormalStatusActionInfo = new NormalStatusActionInfo()
                    {
                        NormalStatusActionType = NormalStatusActionType.IAPQuestOpen,
                        Action = () => { this.Publish(showPopupCommand); }
                    }
                });
            }
        }

        /// <summary>
        /// Builds the popup body from the quest's localized EventName field and the prefixed
        /// additional-message key.
        /// </summary>
        private string GetUnlockIAPQuestPopupDescription(string questMainName)
        {
            var localizedEventName = PixelCrushers.DialogueSystem.DialogueLua.GetLocalizedQuestField(questMainName, "EventName").AsString;
            var additionalMessageKey = ADDITIONAL_MESSAGE_LOCALKEY_PREFIX + questMainName;
            Debug.LogFormat("localizedEventName : {0}, additionalMessageKey : {1}", localizedEventName, additionalMessageKey);

            // With no localized event name the description is empty, and the additional message is
            // never looked up.
            if (!MMTools.IsNullOrEmptyOrNil(localizedEventName))
            {
                // Produces the hidden-quest label, a colon, the event name in quotes inside a
                // color tag, a newline, then the additional message.
                _sb.Clear().AppendFormat("{0}: <color=#000FABFF>'{1}'</color>\n{2}", ResourceManager.GetLocalizedText(GameDataEditor.GDEItemKeys.Game_LocalizedText_Local_HiddenQuest), localizedEventName, ResourceManager.GetLocalizedText(additionalMessageKey));
                return _sb.ToString();
            }

            return string.Empty;
        }

        private void PlayIAPQuestEvent(PlayIAPQuestEventCommand command)
        {
            Debug.Log("iapEventMainName : " + command.IAPQuestEventMainName);

            // Snapshot step. Each value the event will overwrite is copied into a
            // JustBeforeIAPQuestEvent variable, which ReturnToMainStory and
            // RestoreDialogueVariable read back later.
            var curSceneName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurSceneName").AsString;
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("SceneNameJustBeforeIAPQuestEvent", curSceneName);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("PlayerCharacterTypeJustBeforeIAPQuestEvent", PixelCrushers.DialogueSystem.DialogueLua.GetActorField("Player", "CharacterType").AsString);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("PlayerPositionJustBeforeIAPQuestEvent", MMTools.Player.IsoObject.Position);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestMainNameJustBeforeIAPQuestEvent", PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastSavedQuestMainName").AsString);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestFullNameJustBeforeIAPQuestEvent", PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastSavedQuestFullName").AsString);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestMainNameExceptExperimentJournalJustBeforeIAPQuestEvent", PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastSavedQuestMainNameExceptExperimentJournal").AsString);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestFullNameExceptExperimentJournalJustBeforeIAPQuestEvent", PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastSavedQuestFullNameExceptExperimentJournal").AsString);
            // CurQuestDate is saved here and put back by RestoreDialogueVariable.
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestDateJustBeforeIAPQuestEvent", PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurQuestDate").AsString);

            // Marks the event as current. IsCurIAPQuestEvent, ReturnToMainStory and
            // OnIAPEventCancel read this name.
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("CurIAPQuestEventMainName", command.IAPQuestEventMainName);

            // A quest already in the Success state is passed to DSHelper.ResetAllEventsInQuest
            // before it is played again.
            if (PixelCrushers.DialogueSystem.QuestLog.GetQuestState(command.IAPQuestEventMainName) == PixelCrushers.DialogueSystem.QuestState.Success)
            {
                DSHelper.ResetAllEventsInQuest(command.IAPQuestEventMainName);
            }

            // Takes the first comma-separated value of Entry_1_Level. For example, "3,5" gives
            // scene "Level_3".
            var nextSceneName = "Level_" + PixelCrushers.DialogueSystem.DialogueLua.GetQuestField(command.IAPQuestEventMainName, "Entry_1_Level").AsString.Split(',')[0];
            Debug.LogFormat("curSceneName : {0}, nextSceneName : {1}", curSceneName, nextSceneName);

            var nextPlayerCharacterType = PixelCrushers.DialogueSystem.DialogueLua.GetQuestField(command.IAPQuestEventMainName, "StartPlayerCharacterType").AsString;
            Debug.Log("nextPlayerCharacterType : " + nextPlayerCharacterType);

            // An empty StartPlayerCharacterType falls back to Utterson.
            if (string.IsNullOrEmpty(nextPlayerCharacterType))
                nextPlayerCharacterType = FellowName.Utterson.ToString();

            // Order: close the timeline, announce Start (which this service turns into a
            // RefreshQuestCommand), then load the event scene with a hint loading screen.
            uFrameKernel.EventAggregator.Publish(new CloseTimelineUICommand());
            uFrameKernel.EventAggregator.Publish(new IAPQuestEventEvent() { IAPQuestEventMainName = command.IAPQuestEventMainName, State = IAPQuestEventState.Start });
            uFrameKernel.EventAggregator.Publish(new SceneTransitionCommand()
            {
                UnloadSceneName = curSceneName,
                LoadSceneName = nextSceneName,
                LoadingType = LoadingType.Hint,
                IsFadeOut = true,
                SceneSettings = new LevelSceneSettings()
                {
                    prevSceneName = curSceneName,
                    playerCharacterType = MMTools.ConvertStringToEnum<FellowName>(nextPlayerCharacterType)
                }
            });
        }

        private void ReturnToMainStory(bool isCanceled)
        {
            Debug.Log("ReturnToMainStory");
            Debug.Log("isCanceled : " + isCanceled);

            // All snapshot values are read before RestoreDialogueVariable and ClearIAPEventData
            // run, because ClearIAPEventData empties them.
            var curSceneName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurSceneName").AsString;
            var prevSceneName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("SceneNameJustBeforeIAPQuestEvent").AsString;
            var prevPlayerCharacterType = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("PlayerCharacterTypeJustBeforeIAPQuestEvent").AsString;
            var prevPlayerPos = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("PlayerPositionJustBeforeIAPQuestEvent").AsString.ToVector3();
            var curIAPQuestEventMainName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurIAPQuestEventMainName").AsString;
            RestoreDialogueVariable();
            ClearIAPEventData(isCanceled);

            // The event name read above still identifies the quest in the End or Cancel event
            // after the variables are cleared.
            if (isCanceled)
                uFrameKernel.EventAggregator.Publish(new IAPQuestEventEvent() { IAPQuestEventMainName = curIAPQuestEventMainName, State = IAPQuestEventState.Cancel });
            else
                uFrameKernel.EventAggregator.Publish(new IAPQuestEventEvent() { IAPQuestEventMainName = curIAPQuestEventMainName, State = IAPQuestEventState.End });

            // Loads the scene saved at play time and puts the player back into the saved character
            // type and position, using a black-screen loading type.
            uFrameKernel.EventAggregator.Publish(new SceneTransitionCommand()
            {
                UnloadSceneName = curSceneName,
                LoadSceneName = prevSceneName,
                LoadingType = LoadingType.BlackScreen,
                IsFadeOut = true,
                SceneSettings = new LevelSceneSettings()
                {
                    prevSceneName = curSceneName,
                    playerCharacterType = MMTools.ConvertStringToEnum<FellowName>(prevPlayerCharacterType),
                    playerPos = prevPlayerPos
                }
            });
        }

        private void ClearIAPEventData(bool isCanceled)
        {
            Debug.Log("isCanceled : " + isCanceled);
            // Read only for the log line that follows.
            var lastQuestFullNameJustBeforeIAPEvent = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastQuestFullNameJustBeforeIAPQuestEvent").AsString;
            Debug.Log("lastQuestFullNameJustBeforeIAPEvent : " + lastQuestFullNameJustBeforeIAPEvent);
            var curIAPQuestEventMainName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurIAPQuestEventMainName").AsString;

            // A canceled event's quest is passed to DSHelper.ResetAllEventsInQuest; a completed
            // one keeps its state.
            if (isCanceled)
            {
                DSHelper.ResetAllEventsInQuest(curIAPQuestEventMainName);
            }

            // RefreshQuestCommand is published before the variables below are emptied.
            this.Publish(new RefreshQuestCommand());
            // Empties CurIAPQuestEventMainName and all eight snapshot variables that
            // PlayIAPQuestEvent wrote.
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("CurIAPQuestEventMainName", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("SceneNameJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("PlayerCharacterTypeJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("PlayerPositionJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestDateJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestMainNameJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestFullNameJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestMainNameExceptExperimentJournalJustBeforeIAPQuestEvent", string.Empty);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastQuestFullNameExceptExperimentJournalJustBeforeIAPQuestEvent", string.Empty);
        }

        private void OnIAPEventStart()
        {
            // Runs for each Start event published by PlayIAPQuestEvent.
            this.Publish(new RefreshQuestCommand());
        }

        private void OnIAPEventCancel()
        {
            // No scene is loaded on this path, so the Player actor's CharacterType is restored
            // directly from the snapshot.
            var playerCharacterTypeJustBeforeIAPQuestEvent = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("PlayerCharacterTypeJustBeforeIAPQuestEvent").AsString;
            PixelCrushers.DialogueSystem.DialogueLua.SetActorField("Player", "CharacterType", playerCharacterTypeJustBeforeIAPQuestEvent);
            // Read before ClearIAPEventData empties it, so the Cancel event still names the quest.
            var curIAPQuestEventMainName = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("CurIAPQuestEventMainName").AsString;
            RestoreDialogueVariable();
            ClearIAPEventData(true);
            this.Publish(new IAPQuestEventEvent() { IAPQuestEventMainName = curIAPQuestEventMainName, State = IAPQuestEventState.Cancel });
        }

        /// <summary>
        /// Copies the four saved quest names back into the LastSaved variables and the saved date
        /// into CurQuestDate. It must run before ClearIAPEventData, which empties the sources.
        /// </summary>
        private void RestoreDialogueVariable()
        {
            var lastQuestMainNameJustBeforeIAPQuestEvent = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastQuestMainNameJustBeforeIAPQuestEvent").AsString;
            var lastQuestFullNameJustBeforeIAPQuestEvent = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastQuestFullNameJustBeforeIAPQuestEvent").AsString;
            var lastQuestMainNameExceptExperimentJournalJustBeforeIAPQuestEvent = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastQuestMainNameExceptExperimentJournalJustBeforeIAPQuestEvent").AsString;
            var lastQuestFullNameExceptExperimentJournalJustBeforeIAPQuestEvent = PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastQuestFullNameExceptExperimentJournalJustBeforeIAPQuestEvent").AsString;
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastSavedQuestMainName", lastQuestMainNameJustBeforeIAPQuestEvent);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastSavedQuestFullName", lastQuestFullNameJustBeforeIAPQuestEvent);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastSavedQuestMainNameExceptExperimentJournal", lastQuestMainNameExceptExperimentJournalJustBeforeIAPQuestEvent);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("LastSavedQuestFullNameExceptExperimentJournal", lastQuestFullNameExceptExperimentJournalJustBeforeIAPQuestEvent);
            PixelCrushers.DialogueSystem.DialogueLua.SetVariable("CurQuestDate", PixelCrushers.DialogueSystem.DialogueLua.GetVariable("LastQuestDateJustBeforeIAPQuestEvent").AsString);
        }
    }
}
