/*
 * Checks how world objects such as items, NPCs, portals, event tiles and the player are set up by
 * their controllers when their views bind, and how commands change them afterwards. Place makes an
 * inactive object, fetches its view model first so a test can preset values, then activates it so
 * binding and setup run over them. EnterLevel registers a Level_03 builder whose Field holds one
 * of each object and loads it with the game's transition command. The GameManager property
 * resolves the shared view model whose item and portal collections objects join during setup.
 */
using System;
using System.Linq;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using uFrame.Kernel;
using uFrame.MVVM.Services;
using uFrame.MVVM.Views;
using Welravia;
using Xunit;

public class WorldObjectTests
{
    /// <summary>
    /// A world object in the loaded scenes whose view model is fetched (and so made by its
    /// controller) before the view binds, so the test can give it values that setup must replace.
    /// </summary>
    static TViewModel Place<TView, TViewModel>(string name, Action<TViewModel> before = null)
        where TView : ViewBase where TViewModel : BaseObjectViewModel
    {
        var go = new GameObject(name);
        // Inactive, so the view cannot bind before its model is fetched and preset.
        go.SetActive(false);
        // Fetching the view model here makes it through its controller ahead of binding.
        var model = (TViewModel)ViewService.FetchViewModel(go.AddComponent<TView>());
        if (before != null) before(model);
        // Activating binds the view and runs setup, which may overwrite what the callback set.
        go.SetActive(true);
        return model;
    }

    static GameManagerViewModel GameManager
    {
        // Resolved by the "GameManager" name, so it is the container's shared instance.
        get { return uFrameKernel.Container.Resolve<GameManagerViewModel>("GameManager"); }
    }

    /// <summary>
    /// Loads, by the game's command, a level whose Field holds an item, an NPC, two portals and an
    /// event tile; gives the view model of the object with the name.
    /// </summary>
    static Func<string, BaseObjectViewModel> EnterLevel()
    {
        // The builder runs when the transition loads Level_03.
        Engine.RegisterScene("Level_03", () =>
        {
            new GameObject("LevelScene").AddComponent<LevelScene>();
            var field = new GameObject("Field");
            // Lookups below use the last part of each path as the object name.
            HudShopTests.Add<BaseItemView>(field, "Item/FieldAds");
            HudShopTests.Add<BaseNPCView>(field, "NPC/Poole");
            HudShopTests.Add<BasePortalView>(field, "Portal/Portal_A_01_02");
            HudShopTests.Add<BasePortalView>(field, "Portal/Portal_Map");
            HudShopTests.Add<BaseEventTileView>(field, "Trigger/Tile");
        });
        // MainMenuScene is unloaded because Boot leaves it loaded.
        TestHost.Publish(new SceneTransitionCommand { UnloadSceneName = "MainMenuScene", LoadSceneName = "Level_03", SceneSettings = new LevelSceneSettings() });
        TestHost.Frames(1);
        // Each lookup returns the view model bound to the named object's view.
        return name => (BaseObjectViewModel)GameObject.Find(name).GetComponent<ViewBase>().ViewModelObject;
    }

    [Fact]
    public void ObjectsUnderALoadedLevelsFieldAreSetUp()
    {
        TestHost.Boot();
        // Preset to "3"; entering the level clears it to an empty string.
        DialogueLua.SetActorField("Player", "UsedGossipAutoIndex", "3");
        var model = EnterLevel();
        var item = model("FieldAds");
        var npc = (BaseNPCViewModel)model("Poole");
        var inner = (BasePortalViewModel)model("Portal_A_01_02");
        var map = (BasePortalViewModel)model("Portal_Map");
        // The player is preset to 9 before binding; setup replaces it with Utterson.
        var player = Place<BasePlayerView, BasePlayerViewModel>("Player", m => m.CharacterType = (FellowName)9);
        TestHost.Frames(1);

        Assert.Equal(new object[] { "FieldAds", ObjectType.Item, ObjectStatus.Status_1 }, new object[] { item.Name, item.ObjectType, item.ObjectStatus });
        Assert.Equal(new[] { GameObject.Find("FieldAds") }, GameManager.ItemCollection);
        Assert.Equal(new object[] { "Poole", ObjectStatus.Status_1 }, new object[] { npc.NameInDB, npc.ObjectStatus });
        Assert.Equal(new object[] { ObjectType.Portal, ObjectStatus.Status_1, true, PortalType.Inner }, new object[] { inner.ObjectType, inner.ObjectStatus, inner.IsUnlocked, inner.Type });
        // Portal_A_01_02 lists levels 01 and 02 in the Mansion group; the Map portal lists none.
        Assert.Equal(new[] { "01 Mansion", "02 Mansion" }, inner.NextLevelCollections.Select(l => l.LevelName + " " + l.LevelGroup));
        Assert.Equal(PortalType.Map, map.Type);
        Assert.Empty(map.NextLevelCollections);
        // Portals join the collection in the order their views bind.
        Assert.Equal(new[] { "Portal_A_01_02", "Portal_Map" }, GameManager.PortalCollection.Select(g => g.name));
        Assert.Equal(new object[] { "Tile", ObjectType.Trigger }, new object[] { model("Tile").Name, model("Tile").ObjectType });
        Assert.Equal(FellowName.Utterson, player.CharacterType);
        Assert.Equal("", DialogueLua.GetActorField("Player", "UsedGossipAutoIndex").AsString);
    }

    [Fact]
    public void PlayerAndItemCommandsChangeTypeAndStatus()
    {
        TestHost.Boot();
        var player = Place<BasePlayerView, BasePlayerViewModel>("Player");
        var item = Place<BaseItemView, BaseItemViewModel>("FieldAds");
        TestHost.Frames(1);
        PlayerCharacterChangedEvent changed = default(PlayerCharacterChangedEvent);
        uFrameKernel.EventAggregator.OnEvent<PlayerCharacterChangedEvent>().Subscribe(e => changed = e);

        TestHost.Publish(new SetPlayerCharacterTypeCommand { CharacterType = (FellowName)2 });
        Assert.Equal((FellowName)2, player.CharacterType);
        // The event carries the previous and next player names, expected joined as "Utterson>2".
        Assert.Equal("Utterson>2", changed.prevPlayerName + ">" + changed.nextPlayerName);

        player.ExecuteSetObjectStatusWithEffect((ObjectStatus)4);
        Assert.Equal((ObjectStatus)4, player.ObjectStatus);
        item.ExecuteSetObjectStatus((ObjectStatus)5);
        Assert.Equal((ObjectStatus)5, item.ObjectStatus);
    }

    [Fact]
    public void ObjectsWithoutAnActorKeepOrDefaultTheirStatusAndItemsJoinOnce()
    {
        TestHost.Boot();
        // Without an actor entry, a preset status falls back to Status_1 and NameInDB takes the
        // object's name.
        var ghost = Place<BaseNPCView, BaseNPCViewModel>("Ghost", m => m.ObjectStatus = (ObjectStatus)9);
        // A crate typed Position keeps both its type and its preset status 9.
        var crate = Place<BaseItemView, BaseItemViewModel>("Crate", m => { m.ObjectType = ObjectType.Position; m.ObjectStatus = (ObjectStatus)9; });
        TestHost.Frames(1);
        Assert.Equal(ObjectStatus.Status_1, ghost.ObjectStatus);
        Assert.Equal("Ghost", ghost.NameInDB);
        Assert.Equal(new object[] { ObjectType.Position, (ObjectStatus)9 }, new object[] { crate.ObjectType, crate.ObjectStatus });

        var go = GameObject.Find("Crate");
        // Running setup a second time still leaves a single entry, so an item joins the collection
        // once.
        uFrameKernel.Container.Resolve<BaseItemController>().SetupObject(crate, go);
        Assert.Equal(new[] { go }, GameManager.ItemCollection);
    }

    [Theory]
    [InlineData("Portal_A", "")]
    [InlineData("Portal", "ArgumentException")]
    [InlineData("Portal_A_03", "NullReferenceException")]
    public void InnerPortalsListTheLevelsAfterTheSecondPartOfTheirName(string name, string expected)
    {
        TestHost.Boot();
        // A fresh portal model outside any scene, so only its Name drives the setup.
        var portal = uFrameKernel.Container.Resolve<BasePortalController>().CreateBasePortal();
        portal.Name = name;
        // Record.Exception captures a throw instead of failing the test, so the row can compare
        // its type name.
        var error = Record.Exception(() => portal.ExecuteSetupNextLevel());
        Assert.Equal(expected, error != null ? error.GetType().Name
            : string.Join(",", portal.NextLevelCollections.Select(l => l.LevelName + " " + l.LevelGroup)));
    }
}
