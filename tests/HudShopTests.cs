/*
 * Exercises the ads HUD, the field ad sequencer commands, in-app purchases, the package and
 * promotion popups and three HUD views, and each test starts from TestHost.Boot. The scenes are
 * built in code: Node and Add lay out child objects by slash-separated path, View wakes a view
 * only after its inspector fields are set, and Heard collects events from the kernel's event
 * aggregator. Results are read back from the first modal popup view model, from PlayerPrefs and
 * EncryptedStorage, and from TestHost.Log. Switches such as Engine.InternetReachability,
 * Advertisement.ShowsFail and StandInStore.PayPurchases are set before the action whose outcome
 * they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AdNetwork;
using GameDataEditor;
using IsoTools;
using PixelCrushers.DialogueSystem.SequencerCommands;
using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Welravia;
using Xunit;

/// <summary>The ads HUD, field ads, the shop and promotion popups, the HUD views.</summary>
public class HudShopTests
{
    /// <summary>Makes (or finds) the object at path under parent, each part a child.</summary>
    internal static GameObject Node(GameObject parent, string path)
    {
        // Walks the path one segment at a time, so "Bottom/PurchaseButton" gives a PurchaseButton
        // child under a Bottom child of parent.
        var at = parent;
        foreach (var part in path.Split('/'))
        {
            // An existing child with that name is reused, so later calls with the same prefix add
            // to the same objects instead of making siblings with equal names.
            var found = at.transform.Find(part);
            if (found == null)
            {
                var made = new GameObject(part);
                made.transform.SetParent(at.transform);
                found = made.transform;
            }
            at = found.gameObject;
        }
        return at;
    }

    internal static T Add<T>(GameObject parent, string path) where T : Component
    {
        // Adds a new component on each call, so asking twice for the same path puts two components
        // on one object.
        return Node(parent, path).AddComponent<T>();
    }

    /// <summary>A view on a new object; its inspector fields are set by setup before it wakes.</summary>
    internal static T View<T>(string name, Action<T> setup, GameObject parent = null) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        // A component added to an inactive object does not run Awake until the object is
        // activated, so setup can assign uiContainer and other fields the view reads when it
        // wakes.
        go.SetActive(false);
        var view = go.AddComponent<T>();
        setup(view);
        // Activation runs Awake and OnEnable at once, but Start comes on a later frame, so callers
        // step frames before they check the view.
        go.SetActive(true);
        return view;
    }

    internal static List<T> Heard<T>()
    {
        var heard = new List<T>();
        // The subscription stays for the rest of the test, so the list holds every T published
        // after this call and none from before.
        uFrameKernel.EventAggregator.OnEvent<T>().Subscribe(heard.Add);
        return heard;
    }

    static int Silver { get { return PlayerPrefs.GetInt("Key_Currency_SILVER", 0); } }

    static BaseModalPopupUIViewModel Popup
    {
        // Returns the first modal popup view model the controller holds, or null when no popup has
        // been made.
        get { return uFrameKernel.Container.Resolve<BaseModalPopupUIController>().BaseModalPopupUIViewModels.FirstOrDefault(); }
    }

    static AdsHUDView AdsHud(out Button button, out TextMeshProUGUI time)
    {
        // The container carries the Button itself and the two text children the view finds by
        // name: TextName is shown while an ad can be watched and TextTimeRemaining is shown during
        // the wait.
        var container = new GameObject("AdsHUD");
        button = container.AddComponent<Button>();
        Add<TextMeshProUGUI>(container, "TextName");
        time = Add<TextMeshProUGUI>(container, "TextTimeRemaining");
        var view = View<AdsHUDView>("AdsHUDView", v => v.uiContainer = container);
        // Two frames let the view start and apply its first state before the tests read it.
        TestHost.Frames(2);
        return view;
    }

    [Fact]
    public void AdsHudShowsThenAClickWatchesAnAdForItsReward()
    {
        TestHost.Boot();
        var hud = AdsHud(out var button, out var time);
        // A fresh boot has no package owned and no ad watched, so the HUD starts shown and
        // clickable.
        Assert.True(hud.uiContainer.activeSelf);
        Assert.True(button.interactable);

        // The click only opens the confirm popup; no ad is requested until its first button is
        // pressed.
        button.onClick.Invoke();
        TestHost.Frames(1);
        var popup = Popup;
        Assert.True(popup.IsActive);
        Assert.Equal("Ads", popup.Header);
        Assert.Equal("Reward: 10 Silver Crowns", popup.Footer1);
        Assert.Equal("Watch Ad", popup.Button1Description);

        var requests = Heard<RequestAdsCommand>();
        popup.ExecuteClickButton1();
        // The button is disabled as soon as watching starts, before the ad result arrives on the
        // next frame.
        Assert.False(button.interactable);
        TestHost.Frames(1);
        // One Shop request, a reward of 10 Silver and a watch time stored as now together start
        // the countdown.
        Assert.Equal(AdsType.Shop, requests.Single().AdsType);
        Assert.Equal(10, Silver);
        Assert.True((DateTime.Now - EncryptedStorage.GetDateTime("Key_LastWatchAdsDate")).TotalSeconds < 5);
        Assert.False(button.interactable);
        Assert.True(time.gameObject.activeSelf);
        // The wait is ten minutes, so just after watching the text reads 10:00, or 09:5x if a
        // second has already ticked.
        Assert.Matches("^(10:00|09:5[0-9])$", time.text);
        Assert.DoesNotContain("Exception", TestHost.Log.ToString());
    }

    [Theory]
    [InlineData("click")]
    [InlineData("watch")]
    [InlineData("ad")]
    public void AdsHudFailuresGiveNothingAndReEnableTheButton(string failing)
    {
        TestHost.Boot();
        // With no connection before the click, the HUD opens no popup at all.
        if (failing == "click") Engine.InternetReachability = NetworkReachability.NotReachable;
        AdsHud(out var button, out var time);
        button.onClick.Invoke();
        TestHost.Frames(1);
        if (failing == "click")
        {
            Assert.Null(Popup);
            return;
        }
        // If the connection is lost between the popup and the watch, no request is sent; if the
        // show itself fails, one request is still sent but nothing is paid.
        if (failing == "watch") Engine.InternetReachability = NetworkReachability.NotReachable;
        Advertisement.ShowsFail = failing == "ad";
        var requests = Heard<RequestAdsCommand>();
        Popup.ExecuteClickButton1();
        TestHost.Frames(1);
        // Only the "ad" case gets as far as the request, so it alone counts one.
        Assert.Equal(failing == "ad" ? 1 : 0, requests.Count);
        Assert.True(button.interactable);
        // In each failing case no reward or watch time is saved, the button is usable again and
        // the countdown stays hidden.
        Assert.Equal(0, Silver);
        Assert.Equal(DateTime.MinValue, EncryptedStorage.GetDateTime("Key_LastWatchAdsDate"));
        Assert.False(time.gameObject.activeSelf);
    }

    [Fact]
    public void AdsHudCountdownFollowsGameStatusAndEnds()
    {
        TestHost.Boot();
        // A watch 8.5 minutes ago leaves 1.5 minutes of the ten-minute wait, which shows as 01:30
        // or 01:29 depending on when the view ticks.
        EncryptedStorage.SetDateTime("Key_LastWatchAdsDate", DateTime.Now.AddMinutes(-8.5));
        AdsHud(out var button, out var time);
        Assert.False(button.interactable);
        Assert.True(time.gameObject.activeSelf);
        Assert.Matches("^01:(29|30)$", time.text);
        // During the countdown the name text is hidden and the time text is shown in its place.
        Assert.False(button.transform.Find("TextName").gameObject.activeSelf);

        // Leaving for the main menu hides the countdown, and returning to Normal shows it again.
        TestHost.Publish(new GameStatusChangedEvent { Status = GameStatus.GameToMainMenu });
        Assert.False(time.gameObject.activeSelf);
        TestHost.Publish(new GameStatusChangedEvent { Status = GameStatus.Normal });
        Assert.True(time.gameObject.activeSelf);

        // The wait is read again from storage on each tick: once it has passed, the button is back.
        EncryptedStorage.SetDateTime("Key_LastWatchAdsDate", DateTime.Now.AddMinutes(-11));
        TestHost.Frames(31);
        Assert.True(button.interactable);
        Assert.False(time.gameObject.activeSelf);
        Assert.True(button.transform.Find("TextName").gameObject.activeSelf);
    }

    [Theory]
    [InlineData("gseeds.jekyllandhyde.package1")]
    [InlineData("gseeds.jekyllandhyde.package1dc")]
    public void AdsHudStaysHiddenWhenAPackageIsOwnedAndClosesOnItsPurchase(string package)
    {
        TestHost.Boot();
        var hud = AdsHud(out _, out _);
        // A purchase of any other product leaves the HUD alone; only the package IDs given to the
        // theory hide it.
        TestHost.Publish(new IAPHelper.PurchasedStorePackageProductEvent { storeProductID = "other" });
        Assert.True(hud.uiContainer.activeSelf);
        TestHost.Publish(new IAPHelper.PurchasedStorePackageProductEvent { storeProductID = package });
        Assert.False(hud.uiContainer.activeSelf);

        // A second boot with the package already stored as purchased checks the start-up path,
        // where the HUD starts hidden.
        TestHost.Boot();
        EncryptedStorage.SetStoreProductPurchased(package);
        hud = AdsHud(out _, out _);
        Assert.False(hud.uiContainer.activeSelf);
    }

    /// <summary>A level whose Field holds the FieldAds item and two position objects.</summary>
    static void LoadFieldAdsLevel()
    {
        // The builder runs when the scene loads; FieldAds starts inactive so the tests can see a
        // command switch it on.
        Engine.RegisterScene("Level_90", () =>
        {
            new GameObject("LevelScene").AddComponent<LevelScene>();
            var field = new GameObject("Field");
            var ads = Node(field, "Item/FieldAds");
            ads.AddComponent<IsoObject>();
            ads.AddComponent<BaseItemView>();
            ads.SetActive(false);
            Add<IsoObject>(field, "Position/P1").Position = new Vector3(1, 2, 0);
            Add<IsoObject>(field, "Position/P2").Position = new Vector3(3, 4, 0);
        });
        // The scene is loaded additively so the test host's own objects stay, and one frame lets
        // the load complete.
        SceneManager.LoadScene("Level_90", LoadSceneMode.Additive);
        TestHost.Frames(1);
    }

    static T Sequencer<T>(params string[] parameters) where T : SequencerCommand
    {
        var go = new GameObject("Sequencer");
        var command = go.AddComponent<T>();
        // Initialize hands the command its sequencer parameters, which here are the names of
        // position objects.
        command.Initialize(parameters);
        return command;
    }

    [Fact]
    public void FieldAdsAppearPutsTheItemAtOneOfItsPositions()
    {
        TestHost.Boot();
        LoadFieldAdsLevel();
        var command = Sequencer<SequencerCommandFieldAdsAppear>("P1", "P2");
        // Two frames let the command start and act.
        TestHost.Frames(2);
        var ads = MMTools.GetObject(ObjectType.Item, "FieldAds");
        Assert.True(ads.activeSelf);
        // Either of the two positions may be chosen, so both are accepted.
        Assert.Contains(ads.GetComponent<IsoObject>().Position, new[] { new Vector3(1, 2, 0), new Vector3(3, 4, 0) });
        Assert.True(command != null);
        // Within 30 frames the command is destroyed, and Unity's == on a destroyed component then
        // compares equal to null.
        TestHost.Frames(30);
        Assert.True(command == null);
    }

    [Fact]
    public void FieldAdsAppearAtAPositionTheLevelLacksLogsAndTheGameGoesOn()
    {
        TestHost.Boot();
        LoadFieldAdsLevel();
        // The level has no position named P9.
        Sequencer<SequencerCommandFieldAdsAppear>("P9");
        TestHost.Frames(2);
        // The missing position shows up as a logged NullReferenceException, and the item stays
        // inactive.
        Assert.Contains("Exception: System.NullReferenceException", TestHost.Log.ToString());
        Assert.False(MMTools.GetObject(ObjectType.Item, "FieldAds").activeSelf);
    }

    [Theory]
    [InlineData("watch")]
    [InlineData("close")]
    [InlineData("ad fails")]
    [InlineData("no connection")]
    public void ShowFieldAdsPopupRewardsOnlyAWatchedAd(string outcome)
    {
        TestHost.Boot();
        LoadFieldAdsLevel();
        var ads = MMTools.GetObject(ObjectType.Item, "FieldAds");
        ads.SetActive(true);
        if (outcome == "no connection") Engine.InternetReachability = NetworkReachability.NotReachable;
        Advertisement.ShowsFail = outcome == "ad fails";
        var requests = Heard<RequestAdsCommand>();
        var command = Sequencer<SequencerCommandShowFieldAdsPopup>();
        TestHost.Frames(2);
        if (outcome == "no connection")
        {
            Assert.Null(Popup);
            return;
        }
        var popup = Popup;
        Assert.Equal("Special Ad", popup.Header);
        Assert.Equal("Reward: 5 Silver Crowns", popup.Footer1);
        // Button2 closes the popup without watching; Button1 asks for a Field ad.
        if (outcome == "close") popup.ExecuteClickButton2();
        else popup.ExecuteClickButton1();
        TestHost.Frames(1);

        // The command ends in every outcome that opens the popup.
        Assert.True(command == null);
        Assert.Equal(outcome == "close" ? 0 : 1, requests.Count);
        if (requests.Count == 1) Assert.Equal(AdsType.Field, requests[0].AdsType);
        var watched = outcome == "watch";
        // Only a watched ad pays 5 Silver, stores the field watch time and removes the item from
        // the field; closing the popup or a failed show leaves the item active.
        Assert.Equal(watched ? 5 : 0, Silver);
        Assert.Equal(watched, EncryptedStorage.GetDateTime("Key_LastWatchFieldAdsDate") != DateTime.MinValue);
        Assert.Equal(!watched, ads.activeSelf);
    }

    [Fact]
    public void IAPHelperRecordsAndAnnouncesOnlyAPaidPurchase()
    {
        TestHost.Boot();
        var bought = Heard<IAPHelper.PurchasedStorePackageProductEvent>();
        // Prices come from the product catalogue, and an unknown ID gives an empty string instead
        // of throwing.
        Assert.Equal("$6.99", IAPHelper.GetPriceText("gseeds.jekyllandhyde.package1dc"));
        Assert.Equal("", IAPHelper.GetPriceText("unknown"));

        // Until StandInStore.PayPurchases is set, the purchase ends with PaymentDeclined, which is
        // logged, and nothing is stored or announced; the unknown ID announces nothing either.
        IAPHelper.BuyProduct("gseeds.jekyllandhyde.package1dc");
        IAPHelper.BuyProduct("unknown");
        Assert.Empty(bought);
        Assert.False(EncryptedStorage.IsStoreProductPurchased("gseeds.jekyllandhyde.package1dc"));
        Assert.Contains("Purchase failed. productID : gseeds.jekyllandhyde.package1dc, reason : PaymentDeclined", TestHost.Log.ToString());

        StandInStore.PayPurchases = true;
        IAPHelper.BuyProduct("gseeds.jekyllandhyde.package1dc");
        Assert.Equal("gseeds.jekyllandhyde.package1dc", bought.Single().storeProductID);
        // Only the product that was bought is stored; the other package stays unowned.
        Assert.True(EncryptedStorage.IsStoreProductPurchased("gseeds.jekyllandhyde.package1dc"));
        Assert.False(EncryptedStorage.IsStoreProductPurchased("gseeds.jekyllandhyde.package1"));
    }

    static PackagePopupView PackageView(GameObject parent, string key)
    {
        // Builds the layout the package view finds by path; Node creates PurchaseButton and its
        // ImagePurchased child first, and Add then reuses that PurchaseButton for the Button.
        var container = new GameObject("Popup");
        Add<Image>(Node(container, "Bottom/PurchaseButton"), "ImagePurchased").gameObject.SetActive(false);
        Add<Button>(container, "Bottom/PurchaseButton");
        Add<Button>(container, "CloseButton");
        Add<Text>(container, "Top/Price/StorePrice/Price/Text");
        Add<Text>(container, "Top/Price/SpecialPrice/Price/Text");
        Add<TextMeshProUGUI>(container, "Top/Price/DiscountRate/Text");
        // The view receives its container and store product key before it wakes.
        var view = View<PackagePopupView>("PackagePopup_" + key, v => { v.uiContainer = container; v.storeProductGDEKey = key; }, parent);
        // The container is moved under the view afterwards, so Text and the tests can reach it at
        // Popup/ under each view.
        container.transform.SetParent(view.transform);
        return view;
    }

    static string Text(Component view, string path)
    {
        // Reads a label whether it is a legacy Text or a TextMeshPro text, with the path relative
        // to the container named Popup.
        var found = view.transform.Find("Popup/" + path);
        return found.GetComponent<Text>() != null ? found.GetComponent<Text>().text : found.GetComponent<TextMeshProUGUI>().text;
    }

    [Fact]
    public void PackagePopupOpensItsViewShowsPricesAndLocksAfterItsPurchase()
    {
        TestHost.Boot();
        var hidden = Heard<HideCurrencyUICommand>();
        var shown = Heard<ShowCurrencyUICommand>();
        var container = new GameObject("PackageRoot");
        var views = new[] { PackageView(container, "package1"), PackageView(container, "package1dc") };
        var root = View<PackagePopupRootView>("PackagePopupRootView", v => { v.uiContainer = container; v.packagePopupViews = views; });
        var hud = AdsHud(out _, out _);

        // Opening by key shows the root and only the view whose key matches, and hides the
        // currency UI once.
        TestHost.Publish(new OpenPackagePopupUICommand { StoreProductGDEKey = "package1dc" });
        Assert.True(container.activeSelf);
        Assert.False(views[0].gameObject.activeSelf);
        Assert.True(views[1].gameObject.activeSelf);
        Assert.Single(hidden);
        // The store price comes from package1 and the special price from package1dc; 6.99 against
        // 9.99 is about 30.03% off, which shows as 31% because the rate is rounded up.
        Assert.Equal("$9.99", Text(views[1], "Top/Price/StorePrice/Price/Text"));
        Assert.Equal("$6.99", Text(views[1], "Top/Price/SpecialPrice/Price/Text"));
        Assert.Equal("31% off", Text(views[1], "Top/Price/DiscountRate/Text"));

        var purchase = views[1].transform.Find("Popup/Bottom/PurchaseButton").GetComponent<Button>();
        // The first click is not paid, so the button stays usable and the ads HUD stays shown.
        purchase.onClick.Invoke();
        Assert.True(purchase.interactable);
        Assert.True(hud.uiContainer.activeSelf);
        StandInStore.PayPurchases = true;
        purchase.onClick.Invoke();
        // A paid purchase locks only this view's button, shows the purchased mark, and hides the
        // ads HUD through the purchase event.
        Assert.False(purchase.interactable);
        Assert.True(purchase.transform.Find("ImagePurchased").gameObject.activeSelf);
        Assert.True(views[0].transform.Find("Popup/Bottom/PurchaseButton").GetComponent<Button>().interactable);
        Assert.False(hud.uiContainer.activeSelf);

        // Closing hides the view and the root, and shows the currency UI once.
        views[1].transform.Find("Popup/CloseButton").GetComponent<Button>().onClick.Invoke();
        Assert.False(container.activeSelf);
        Assert.False(views[1].gameObject.activeSelf);
        Assert.Single(shown);
    }

    [Theory]
    [InlineData(10, 7, "30% off")]
    public void PackagePopupRoundsTheDiscountUp(double origin, double price, string shown)
    {
        TestHost.Boot();
        // The prices are replaced so the rate is exactly 30%: 1 - 7/10 = 0.30, and rounding up
        // keeps it at 30.
        StandInStore.AddProduct("gseeds.jekyllandhyde.package1", (decimal)origin, "o");
        StandInStore.AddProduct("gseeds.jekyllandhyde.package1dc", (decimal)price, "p");
        var view = PackageView(null, "package1dc");
        TestHost.Frames(2);
        Assert.Equal(shown, Text(view, "Top/Price/DiscountRate/Text"));
    }

    [Fact]
    public void PromotionPopupShowsTheMatchingPromotionAndCloses()
    {
        TestHost.Boot();
        var container = new GameObject("PromotionRoot");
        var views = new[] { "Promotion_other", "Promotion_package1dc" }
            .Select(key => View<PromotionPopupUIView>(key, v => v.promotionGDEKey = key, container)).ToArray();
        View<PromotionPopupRootView>("PromotionPopupRootView", v => { v.uiContainer = container; v.promotionPopupViews = views; });
        TestHost.Frames(2);

        // Only the view whose promotionGDEKey equals the key of the data is shown.
        TestHost.Publish(new OpenPromotionPopupUICommand { PromotionGDEData = new GDEGame_PromotionData("Promotion_package1dc") });
        Assert.True(container.activeSelf);
        Assert.False(views[0].gameObject.activeSelf);
        Assert.True(views[1].gameObject.activeSelf);

        TestHost.Publish(new ClosePromotionPopupUICommand());
        Assert.False(container.activeSelf);
        Assert.False(views[1].gameObject.activeSelf);
    }

    [Fact]
    public void HintPromotionAndQuestLogViewsSendShowDirectlyOnTheHud()
    {
        TestHost.Boot();
        var hint = View<HintUIViewBase>("Hint", v => v.uiContainer = new GameObject("HintUI"));
        var promotion = View<PromotionHUDViewBase>("PromotionHUD", v => v.uiContainer = new GameObject("PromotionHUD"));
        var questLog = View<QuestLogUIViewBase>("QuestLog", v => v.uiContainer = new GameObject("QuestLogUI"));
        TestHost.Frames(2);
        // All three views share one GameHUD view model, so a subscription on it sees the command
        // from each view.
        var hud = hint.GameHUDUI;
        var sent = new List<ShowDirectlyCommand>();
        hud.ShowDirectly.Subscribe(sent.Add);

        hint.ExecuteShowDirectly();
        promotion.ExecuteShowDirectly();
        // The quest log view takes the command as an argument, while the other two views create
        // their own.
        questLog.ExecuteShowDirectly(new ShowDirectlyCommand());
        Assert.Same(hud, promotion.GameHUDUI);
        Assert.Same(hud, questLog.GameHUDUI);
        Assert.Equal(3, sent.Count);
        // Each command is sent with the shared view model as its Sender.
        Assert.All(sent, command => Assert.Same(hud, command.Sender));
    }
}
