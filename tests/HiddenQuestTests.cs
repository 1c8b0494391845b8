/*
 * Tests the modal popup, actions queued until the game status is Normal, the hidden-quest Lua
 * functions, timeline QuestNode display and purchase, and the scene moves into and out of a hidden
 * quest. The tests drive the game by publishing commands through TestHost, running Lua and
 * invoking button clicks. They observe the results through Record subscriptions, the popup view
 * model, Dialogue System variables and quest fields, PlayerPrefs gold and loaded scenes. Several
 * tests set a status other than Normal so that popups or tutorials queue, then publish Normal to
 * release them. Each test calls TestHost.Boot first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDataEditor;
using PixelCrushers.DialogueSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;
using uFrame.MVVM.ViewModels;
using UniRx;
using Welravia;
using Xunit;

public class HiddenQuestTests
{
    /// <summary>
    /// Collects every T published after this call, so it must run before the action being observed.
    /// The subscription is never disposed.
    /// </summary>
    static List<T> Record<T>()
    {
        var seen = new List<T>();
        uFrameKernel.EventAggregator.OnEvent<T>().Subscribe(seen.Add);
        return seen;
    }

    static BaseModalPopupUIViewModel Popup()
    {
        // Requires exactly one popup view model, which later commands reuse.
        return uFrameKernel.Container.Resolve<IViewModelManager>("BaseModalPopupUI").OfType<BaseModalPopupUIViewModel>().Single();
    }

    static string Var(string name) { return DialogueLua.GetVariable(name).AsString; }

    /// <summary>
    /// Publishes the status change that releases or holds queued actions.
    /// </summary>
    static void Status(GameStatus status) { TestHost.Publish(new GameStatusChangedEvent { Status = status }); }

    [Fact]
    public void TheModalPopupShowsItsTextsAndEachButtonRunsItsCallbackAndCloses()
    {
        TestHost.Boot();
        var clicks = new List<string>();
        TestHost.Publish(new ShowModalPopupCommand
        {
            Header = "H", Description = "D", Footer1 = "F", Button1Description = "B1", Button2Description = "B2",
            Button1Callback = () => clicks.Add("1"), Button2Callback = () => clicks.Add("2"),
        });
        var popup = Popup();
        Assert.True(popup.IsActive);
        Assert.Equal(new[] { "H", "D", "F", "B1", "B2" }, new[] { popup.Header, popup.Description, popup.Footer1, popup.Button1Description, popup.Button2Description });
        // Button 1 runs only its own callback and deactivates the popup.
        popup.ExecuteClickButton1();
        Assert.False(popup.IsActive);
        Assert.Equal(new[] { "1" }, clicks);

        // The next command reuses the popup with only its own texts.
        TestHost.Publish(new ShowModalPopupCommand { Header = "Next", Button2Callback = () => clicks.Add("2") });
        Assert.Same(popup, Popup());
        Assert.True(popup.IsActive);
        // The reused popup takes only the texts of the new command, so the Description that
        // command omits is null.
        Assert.Equal(new[] { "Next", null }, new[] { popup.Header, popup.Description });
        popup.ExecuteClickButton2();
        Assert.False(popup.IsActive);
        Assert.Equal(new[] { "1", "2" }, clicks);

        // A button without a callback only closes the popup.
        TestHost.Publish(new ShowModalPopupCommand { Header = "Last" });
        // This command has no callbacks, so the click only closes the popup and the click count
        // stays at 2.
        popup.ExecuteClickButton1();
        Assert.False(popup.IsActive);
        Assert.Equal(2, clicks.Count);
    }

    [Fact]
    public void QueuedActionsRunAtOnceInNormalStatusAndOtherwiseWhenNormalComesBack()
    {
        TestHost.Boot();
        var ran = new List<int>();
        // Wraps the given number in an action, sent through the command that queues actions for
        // Normal status.
        Action<int> add = n => TestHost.Publish(new AddActionToNormalStatusActionCommand { NormalStatusActionInfo = new NormalStatusActionInfo { Action = () => ran.Add(n) } });
        add(1);
        // Right after Boot the status is Normal, so the first action runs at once.
        Assert.Equal(new[] { 1 }, ran);
        Status(GameStatus.GameToMainMenu);
        add(2);
        add(3);
        Assert.Equal(new[] { 1 }, ran);
        Status(GameStatus.Normal);
        // Publishing Normal twice must still run each queued action exactly once, giving 1, 2, 3
        // and no repeats.
        Status(GameStatus.Normal);
        Assert.Equal(new[] { 1, 2, 3 }, ran);
    }

    [Fact]
    public void UnlockingAHiddenQuestFromDialogueQueuesThePopupThatMovesToTheTimeline()
    {
        TestHost.Boot();
        var opens = Record<OpenTimelineUICommand>();
        var notices = Record<ShowTimelineUINewNoticeCommand>();
        var shown = Record<ShowModalPopupCommand>();

        // Outside Normal, the unlock popup waits in the queue while the quest field is set at
        // once.
        Status(GameStatus.GameToMainMenu);
        Lua.Run("UnlockIAPQuestEvent('Quest_18')");
        Assert.Equal("true", DialogueLua.GetQuestField("Quest_18", "IsEventUnlocked").AsString);
        Assert.Empty(shown);
        Status(GameStatus.Normal);
        var popup = Popup();
        Assert.True(popup.IsActive);
        Assert.Equal("Unlock", popup.Header);
        Assert.Equal("Hidden Quest: <color=#000FABFF>'Hidden Story 18'</color>\nNote for Quest_18.", popup.Description);
        Assert.Equal("A hidden quest was unlocked.", popup.Footer1);
        Assert.Equal(new[] { "Move", "Close" }, new[] { popup.Button1Description, popup.Button2Description });
        // Move opens the timeline without a new-notice command.
        popup.ExecuteClickButton1();
        Assert.Single(opens);
        Assert.Empty(notices);

        // Unlocked already: nothing more. Another quest, in Korean, closed with Close.
        Lua.Run("UnlockIAPQuestEvent('Quest_18')");
        Assert.Single(shown);
        Localization.Language = "ko";
        Lua.Run("UnlockIAPQuestEvent('Quest_19')");
        Assert.Equal("잠금 해제", popup.Header);
        Assert.Equal("히든 퀘스트: <color=#000FABFF>'숨겨진 이야기 19'</color>\nQuest_19 안내.", popup.Description);
        // Close does not open the timeline; it publishes one new-notice command instead.
        popup.ExecuteClickButton2();
        Assert.Single(opens);
        Assert.Single(notices);
        Assert.False(popup.IsActive);
        // A language without the texts falls back to English.
        Localization.Language = "ja";
        Lua.Run("UnlockIAPQuestEvent('Quest_20')");
        Assert.Equal("Unlock", popup.Header);
        Assert.Equal("Hidden Quest: <color=#000FABFF>'Hidden Story 20'</color>\nNote for Quest_20.", popup.Description);
    }

    [Fact]
    public void TheDialogueQuestionsAnswerFromTheRunningQuestAndTheTutorialWaitsForTheFirstEnding()
    {
        TestHost.Boot();
        // Both questions read CurIAPQuestEventMainName. The string "nil" counts as no hidden quest
        // running.
        Assert.False(Lua.Run("return IsOnIAPQuestEvent()").AsBool);
        Assert.False(Lua.Run("return IsCurIAPQuestEvent('Quest_18')").AsBool);
        DialogueLua.SetVariable("CurIAPQuestEventMainName", "Quest_18");
        Assert.True(Lua.Run("return IsOnIAPQuestEvent()").AsBool);
        Assert.True(Lua.Run("return IsCurIAPQuestEvent('Quest_18')").AsBool);
        Assert.False(Lua.Run("return IsCurIAPQuestEvent('Quest_19')").AsBool);
        DialogueLua.SetVariable("CurIAPQuestEventMainName", "nil");
        Assert.False(Lua.Run("return IsOnIAPQuestEvent()").AsBool);

        var tutorials = Record<OpenTutorialCommand>();
        Status(GameStatus.GameToMainMenu);
        // ShowTutorial also waits for Normal status and then opens the category with the
        // Accumulated type.
        Lua.Run("ShowTutorial('Timeline')");
        Assert.Empty(tutorials);
        Status(GameStatus.Normal);
        Assert.Equal("Timeline", tutorials.Single().Category);
        Assert.Equal(TutorialOpenType.Accumulated, tutorials.Single().TutorialOpenType);
        // Once one ending has been reached, ShowTutorial publishes nothing.
        new GDEGame_SaveDataData(GDEItemKeys.Game_SaveData_SaveData).endingCount = 1;
        Lua.Run("ShowTutorial('Map')");
        Assert.Single(tutorials);
    }

    /// <summary>A timeline node named after the quest, with the children QuestNode looks up.</summary>
    static Transform Node(string quest)
    {
        var node = new GameObject(quest).transform;
        foreach (var path in new[] { "UpperIcon/ImagePlayerIndicator", "UpperIcon/QuestDate/TextQuestDate", "QuestTitle/TextQuestTitle",
            "Price/ImagePrice/TextPrice", "ImageNotice", "Icon/ButtonIcon/ImageSymbol", "Icon/ButtonIcon/Lock/ImageCoin",
            "Icon/ButtonIcon/Lock/ImageChain", "Icon/ButtonIcon/Lock/ImagePlay", "Icon/ButtonIcon/Lock/ImageQuestion" })
        {
            // Walks each path and reuses segments already built, so shared prefixes such as
            // "Icon/ButtonIcon" are created once. The component follows the name: Text gets
            // TextMeshProUGUI, Image gets Image and ButtonIcon gets Button.
            var parent = node;
            foreach (var name in path.Split('/'))
            {
                var child = parent.Find(name);
                if (child == null)
                {
                    child = new GameObject(name).transform;
                    child.SetParent(parent);
                    if (name.StartsWith("Text")) child.gameObject.AddComponent<TextMeshProUGUI>();
                    else if (name.StartsWith("Image")) child.gameObject.AddComponent<Image>();
                    else if (name == "ButtonIcon") child.gameObject.AddComponent<Button>();
                }
                parent = child;
            }
        }
        return node;
    }

    /// <summary>Which of chain, coin, price, play, question, symbol, date and title are shown.</summary>
    static string Shown(Transform node)
    {
        var names = new[] { "Icon/ButtonIcon/Lock/ImageChain", "Icon/ButtonIcon/Lock/ImageCoin", "Price", "Icon/ButtonIcon/Lock/ImagePlay",
            "Icon/ButtonIcon/Lock/ImageQuestion", "Icon/ButtonIcon/ImageSymbol", "UpperIcon/QuestDate", "QuestTitle" };
        // Lists the last path segment of each child that is active itself, in the fixed order
        // above, for example "ImageChain ImageCoin Price ImageQuestion". Parent activity is
        // ignored.
        return string.Join(" ", names.Where(n => node.Find(n).gameObject.activeSelf).Select(n => n.Substring(n.LastIndexOf('/') + 1)));
    }

    /// <summary>
    /// Invokes the icon button's onClick directly, as a player tap would.
    /// </summary>
    static void Click(Transform node) { node.Find("Icon/ButtonIcon").GetComponent<Button>().onClick.Invoke(); }

    /// <summary>
    /// Reads gold from PlayerPrefs; 0 when the key is unset.
    /// </summary>
    static int Gold() { return PlayerPrefs.GetInt("Key_Currency_GOLD", 0); }

    [Fact]
    public void ATimelineNodeIsBoughtWithGoldWhenThereIsEnoughAndOnlyThen()
    {
        TestHost.Boot();
        var shortage = Record<ShowPredefinedPopupCommand>();
        var node = Node("Quest_18");
        var questNode = new QuestNode(node);
        // A hidden quest that is neither bought nor unlocked shows the chain, coin, price and
        // question mark, with a price of 30.
        Assert.Equal("ImageChain ImageCoin Price ImageQuestion", Shown(node));
        Assert.Equal("30", node.Find("Price/ImagePrice/TextPrice").GetComponent<TextMeshProUGUI>().text);
        Assert.Equal("Hidden Story 18", node.Find("QuestTitle/TextQuestTitle").GetComponent<TextMeshProUGUI>().text);
        Assert.Equal("4. 18", node.Find("UpperIcon/QuestDate/TextQuestDate").GetComponent<TextMeshProUGUI>().text);

        Click(node);
        var popup = Popup();
        Assert.Equal("Buy this hidden quest?", popup.Description);
        Assert.Equal("30 Gold", popup.Footer1);
        // Silver crowns do not pay for it; 29 gold is one short.
        EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.SILVER, 100);
        EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.GOLD, 29);
        // 29 gold is below the 30 price, so the shortage popup appears, gold stays at 29 and
        // nothing is bought.
        popup.ExecuteClickButton1();
        Assert.Equal(PredefinedPopupType.ShortageOfCurrency, shortage.Single().PredefinedPopupType);
        Assert.Equal(29, Gold());
        Assert.False(EncryptedStorage.IsNCIAPProductPurchased("IAP_Quest_18"));

        EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.GOLD, 6);
        Click(node);
        // 29 + 6 = 35 gold, so the purchase succeeds and leaves 35 - 30 = 5.
        popup.ExecuteClickButton1();
        Assert.Single(shortage);
        Assert.Equal(5, Gold());
        Assert.True(EncryptedStorage.IsNCIAPProductPurchased("IAP_Quest_18"));
        // After buying, the coin and price disappear; the chain stays because the quest is still
        // locked.
        Assert.Equal("ImageChain ImageQuestion", Shown(node));

        // Unlocked elsewhere: the node shows it once refreshed.
        Lua.Run("UnlockIAPQuestEvent('Quest_18')");
        Assert.Equal("ImageChain ImageQuestion", Shown(node));
        questNode.RefreshNode();
        Assert.Equal("ImagePlay ImageQuestion", Shown(node));
    }

    [Fact]
    public void AHiddenQuestWithoutAGoldPriceShowsAPlaceholderAndCannotBeBought()
    {
        TestHost.Boot();
        // Quest_01 is marked as an IAP event but has no product, so the node logs an error and
        // shows the price 9999.
        DialogueLua.SetQuestField("Quest_01", "IsIAPEvent", true);
        var node = Node("Quest_01");
        new QuestNode(node);
        Assert.Contains("Error: Could not found iapProductInfo in EncryptedStorage. key : IAP_Quest_01", TestHost.Log.ToString());
        Assert.Equal("9999", node.Find("Price/ImagePrice/TextPrice").GetComponent<TextMeshProUGUI>().text);
        EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.GOLD, 10000);
        Click(node);
        Popup().ExecuteClickButton1();
        // The purchase fails with a logged error, the 10000 gold stays and the node keeps its coin
        // and price.
        Assert.Contains("Error: Failed Purchasing IAPProduct. productID is : IAP_Quest_01", TestHost.Log.ToString());
        Assert.Equal(10000, Gold());
        Assert.Equal("ImageCoin Price ImageQuestion", Shown(node));
    }

    /// <summary>Sets a quest's state the way the game leaves it; "bought" pays with the game's own calls.</summary>
    static void Arrange(string quest, string state)
    {
        // Applies each space-separated word in order; an empty state gives one empty word that
        // matches no case. "bought" adds exactly the 30 gold that buying Quest_18 costs and
        // asserts the purchase succeeds. "onquest" makes Quest_01 the active main quest whatever
        // quest is given.
        foreach (var part in state.Split(' '))
            switch (part)
            {
                case "unlocked": DialogueLua.SetQuestField(quest, "IsEventUnlocked", true); break;
                case "bought":
                    EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.GOLD, 30);
                    Assert.True(EncryptedStorage.PurchaseNCIAPProduct("IAP_" + quest));
                    break;
                case "completed": DialogueLua.SetQuestField(quest, "IsCompletedAtLeastOnce", true); QuestLog.SetQuestState(quest, QuestState.Success); break;
                case "active": QuestLog.SetQuestState(quest, QuestState.Active); break;
                case "ending": new GDEGame_SaveDataData(GDEItemKeys.Game_SaveData_SaveData).endingCount = 1; break;
                case "onquest": DialogueLua.SetVariable("LastSavedQuestMainName", "Quest_01"); QuestLog.SetQuestState("Quest_01", QuestState.Active); break;
                case "journal": DialogueLua.SetQuestField(quest, "IsExperimentJournal", true); break;
            }
    }

    [Theory]
    [InlineData("Quest_18", "", "ImageChain ImageCoin Price ImageQuestion", "Buy this hidden quest?")]
    [InlineData("Quest_18", "unlocked", "ImageCoin Price ImageQuestion", "Buy this hidden quest?")]
    [InlineData("Quest_18", "bought", "ImageChain ImageQuestion", "Complete a certain quest to start this hidden quest.")]
    [InlineData("Quest_18", "bought unlocked", "ImagePlay ImageQuestion", "Play this hidden quest?")]
    [InlineData("Quest_18", "bought unlocked onquest", "ImagePlay ImageQuestion", "You can't play a hidden quest during a main quest.")]
    [InlineData("Quest_18", "bought unlocked completed", "ImageSymbol QuestDate QuestTitle", "You can play hidden quests after the first ending.")]
    [InlineData("Quest_18", "bought unlocked completed ending", "ImageSymbol QuestDate QuestTitle", "Move to 'Hidden Story 18'?")]
    [InlineData("Quest_18", "bought unlocked completed ending onquest", "ImageSymbol QuestDate QuestTitle", "You can't play a hidden quest during a main quest.")]
    [InlineData("Quest_01", "", "ImageQuestion", "This main quest has not been started.")]
    [InlineData("Quest_01", "active", "ImageSymbol QuestDate QuestTitle", "You can move to this quest after the first ending.")]
    [InlineData("Quest_01", "completed", "ImageSymbol QuestDate QuestTitle", "You can move to this quest after the first ending.")]
    [InlineData("Quest_01", "completed ending", "ImageSymbol QuestDate QuestTitle", "Move to 'The Door'?")]
    [InlineData("Quest_01", "journal active", "ImageSymbol QuestDate QuestTitle", "You can't move to the experiment journal.")]
    public void ATimelineNodeShowsItsQuestsStateAndAClickOpensThatStatesPopup(string quest, string state, string shown, string description)
    {
        // Each row gives a quest state, the node children it should show and the popup description
        // a click opens. The header is always "Notice".
        TestHost.Boot();
        Arrange(quest, state);
        var node = Node(quest);
        new QuestNode(node);
        Assert.Equal(shown, Shown(node));
        Click(node);
        Assert.Equal(description, Popup().Description);
        Assert.Equal("Notice", Popup().Header);
    }

    /// <summary>Moves from the main menu to Level_01 and puts the player there.</summary>
    static void EnterLevel01WithThePlayerAt(Vector3 position)
    {
        // Loads Level_01 from the main menu, puts a player under the LevelScene at the given iso
        // position, then sets the variables that describe the main story's last save and date. Two
        // frames are run after the transition and again after adding the player.
        TestHost.Publish(new SceneTransitionCommand { UnloadSceneName = "MainMenuScene", LoadSceneName = "Level_01", SceneSettings = new LevelSceneSettings() });
        TestHost.Frames(2);
        var player = new GameObject("Player");
        player.transform.SetParent(UnityEngine.Object.FindObjectOfType<LevelScene>().transform);
        player.AddComponent<IsoTools.IsoObject>().Position = position;
        player.AddComponent<BasePlayerView>();
        TestHost.Frames(2);
        DialogueLua.SetVariable("LastSavedQuestMainName", "Quest_01");
        DialogueLua.SetVariable("LastSavedQuestFullName", "Quest_01_1");
        DialogueLua.SetVariable("LastSavedQuestMainNameExceptExperimentJournal", "Quest_01");
        DialogueLua.SetVariable("LastSavedQuestFullNameExceptExperimentJournal", "Quest_01_1");
        DialogueLua.SetVariable("CurQuestDate", "3/1");
    }

    /// <summary>
    /// Reads the settings of whichever LevelScene is currently present.
    /// </summary>
    static LevelSceneSettings LevelSettings() { return UnityEngine.Object.FindObjectOfType<LevelScene>().Settings; }

    [Fact]
    public void PlayingAFinishedHiddenQuestFromItsNodeSavesTheWayBackResetsItAndMovesToItsLevel()
    {
        TestHost.Boot();
        EnterLevel01WithThePlayerAt(new Vector3(1.5f, 0f, 2.5f));
        Arrange("Quest_18", "bought unlocked completed ending");
        // Marks an entry as done, to check that starting the quest resets its entries.
        DialogueLua.SetQuestField("Quest_18", "Entry 1 State", "success");
        var events = Record<IAPQuestEventEvent>();
        var closes = Record<CloseTimelineUICommand>();
        var node = Node("Quest_18");
        new QuestNode(node);
        Click(node);
        // Button 1 confirms the move, which switches Level_01 for Level_02.
        Popup().ExecuteClickButton1();
        TestHost.Frames(2);

        Assert.True(TestHost.IsLoaded("Level_02"));
        Assert.False(TestHost.IsLoaded("Level_01"));
        Assert.Equal("Level_01", LevelSettings().prevSceneName);
        Assert.Equal(FellowName.Utterson, LevelSettings().playerCharacterType);
        // The return path is saved in Dialogue variables: the previous scene, character, quest
        // names and date.
        Assert.Equal(new[] { "Level_02", "Quest_18", "Level_01", "Utterson", "Quest_01_1", "Quest_01", "3/1" },
            new[] { "CurSceneName", "CurIAPQuestEventMainName", "SceneNameJustBeforeIAPQuestEvent", "PlayerCharacterTypeJustBeforeIAPQuestEvent",
                "LastQuestFullNameJustBeforeIAPQuestEvent", "LastQuestMainNameExceptExperimentJournalJustBeforeIAPQuestEvent", "LastQuestDateJustBeforeIAPQuestEvent" }.Select(Var));
        // The player position is stored as text and read back with ToVector3.
        Assert.Equal(new Vector3(1.5f, 0f, 2.5f), Var("PlayerPositionJustBeforeIAPQuestEvent").ToVector3());
        // Replaying resets the quest to Unassigned and its entry states to "unassigned", then
        // publishes a Start event and closes the timeline once.
        Assert.Equal(QuestState.Unassigned, QuestLog.GetQuestState("Quest_18"));
        Assert.Equal("unassigned", DialogueLua.GetQuestField("Quest_18", "Entry 1 State").AsString);
        Assert.Equal(IAPQuestEventState.Start, events.Single().State);
        Assert.Single(closes);
    }

    [Theory]
    [InlineData("End")]
    [InlineData("Cancel")]
    [InlineData("MainMenu")]
    public void EndingOrCancelingAHiddenQuestRestoresTheMainStory(string how)
    {
        TestHost.Boot();
        EnterLevel01WithThePlayerAt(new Vector3(-3.5f, 1f, 4f));
        TestHost.Publish(new PlayIAPQuestEventCommand { IAPQuestEventMainName = "Quest_19" });
        TestHost.Frames(2);
        // What the hidden quest changes while it runs.
        QuestLog.SetQuestState("Quest_19", QuestState.Active);
        DialogueLua.SetVariable("LastSavedQuestMainName", "Quest_19");
        DialogueLua.SetVariable("CurQuestDate", "4/19");
        DialogueLua.SetActorField("Player", "CharacterType", "Hyde");
        var events = Record<IAPQuestEventEvent>();
        var transitions = Record<SceneTransitionCommand>();

        // Going to the main menu ends the quest through a status change instead of
        // ReturnToMainStoryCommand.
        if (how == "MainMenu") Status(GameStatus.GameToMainMenu);
        else TestHost.Publish(new ReturnToMainStoryCommand { IsCanceled = how == "Cancel" });
        TestHost.Frames(2);

        // Only End reports End; Cancel and the main-menu path both report Cancel.
        Assert.Equal(how == "End" ? IAPQuestEventState.End : IAPQuestEventState.Cancel, events.Single().State);
        Assert.Equal("Quest_19", events.Single().IAPQuestEventMainName);
        // Ending keeps the quest Active, while canceling resets it to Unassigned.
        Assert.Equal(how == "End" ? QuestState.Active : QuestState.Unassigned, QuestLog.GetQuestState("Quest_19"));
        // The main story's quest and date come back, and the hidden-quest variables are cleared to
        // empty strings.
        Assert.Equal(new[] { "Quest_01", "3/1", "", "" },
            new[] { "LastSavedQuestMainName", "CurQuestDate", "CurIAPQuestEventMainName", "SceneNameJustBeforeIAPQuestEvent" }.Select(Var));
        // The main-menu path restores the player character but starts no scene transition.
        if (how == "MainMenu")
        {
            Assert.Empty(transitions);
            Assert.Equal("Utterson", DialogueLua.GetActorField("Player", "CharacterType").AsString);
            return;
        }
        // Otherwise Level_02 is swapped back for Level_01, with the saved character and position.
        Assert.True(TestHost.IsLoaded("Level_01"));
        Assert.False(TestHost.IsLoaded("Level_02"));
        Assert.Equal("Level_01", Var("CurSceneName"));
        Assert.Equal("Level_02", LevelSettings().prevSceneName);
        Assert.Equal(FellowName.Utterson, LevelSettings().playerCharacterType);
        Assert.Equal(new Vector3(-3.5f, 1f, 4f), LevelSettings().playerPos);
    }
}
