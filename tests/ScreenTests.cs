/*
 * Checks the MVVM layer of the screens: every registered controller creates and tracks its view
 * models, view model commands reach their controller handlers, screen views copy inspector values
 * and react to property changes, screens show and hide their containers, and view models survive a
 * JSON write and read. Probe controllers and views override handlers to append to the shared Calls
 * list, which tests clear before the steps they check and compare in order at the end. AnyView
 * lets ViewService fetch a view model of any type the way a real view does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;
using uFrame.MVVM.Views;
using uFrame.Serialization;
using Welravia;
using Xunit;

public class ScreenTests
{
    /// <summary>A view of any view-model type, to take a view model the way views do.</summary>
    class AnyView : ViewBase
    {
        /// <summary>
        /// Must be set before the view model is fetched, since DefaultIdentifier depends on it.
        /// </summary>
        public Type Model;
        public override Type ViewModelType { get { return Model; } }
        public override string DefaultIdentifier { get { return "Any" + Model.Name; } }
    }

    /// <summary>
    /// Shared by every probe and test, and static, so tests clear it before use.
    /// </summary>
    static readonly List<string> Calls = new List<string>();

    /// <summary>
    /// Entries name the view model by identifier, so each call can be matched to the model it came
    /// from.
    /// </summary>
    static string Who(ViewModel model) { return model.Identifier; }

    class MapPieceProbe : MapPieceControllerBase
    {
        public override void SelectMapPiece(MapPieceViewModel m) { Calls.Add("SelectMapPiece " + Who(m)); }
    }

    class MapUIProbe : MapUIControllerBase
    {
        public override void SetupMapPiece(MapUIViewModel m) { Calls.Add("SetupMapPiece " + Who(m)); }
        public override void CheckAndUnlockLevelGroup(MapUIViewModel m, bool arg) { Calls.Add("CheckAndUnlockLevelGroup " + Who(m) + " " + arg); }
    }

    class QuestJournalProbe : QuestJournalControllerBase
    {
        public override void Reload(QuestJournalViewModel m) { Calls.Add("Reload " + Who(m)); }
        public override void LoadQuestJournalItems(QuestJournalViewModel m) { Calls.Add("LoadQuestJournalItems " + Who(m)); }
        public override void SetQuestJournalItemSaveData(QuestJournalViewModel m) { Calls.Add("SetQuestJournalItemSaveData " + Who(m)); }
        /// <summary>
        /// The hash code of the command ties the entry to the exact command instance that was
        /// executed.
        /// </summary>
        public override void UnlockQuestJournalItemInfo(QuestJournalViewModel m, UnlockQuestJournalItemInfoCommand c) { Calls.Add("UnlockQuestJournalItemInfo " + Who(m) + " " + c.GetHashCode()); }
    }

    class TimelineProbe : TimelineUIControllerBase
    {
        public override void RunTimeShift(TimelineUIViewModel m, RunTimeShiftCommand c) { Calls.Add("RunTimeShift " + Who(m) + " " + c.GetHashCode()); }
    }

    static T Wire<T>(T controller) where T : Controller
    {
        // The container, the aggregator and injection come first and Setup comes last, so Setup
        // runs on a fully wired controller.
        controller.Container = uFrameKernel.Container;
        controller.EventAggregator = uFrameKernel.EventAggregator;
        uFrameKernel.Container.Inject(controller);
        controller.Setup();
        return controller;
    }

    [Fact]
    public void EveryRegisteredControllerMakesTracksAndDropsItsViewModels()
    {
        TestHost.Boot();
        // Takes every Controller type in the game assembly that the container resolves; types that
        // resolve to null are dropped.
        var controllers = typeof(BaseUIController).Assembly.GetTypes()
            .Where(t => typeof(Controller).IsAssignableFrom(t))
            .Select(t => (Controller)uFrameKernel.Container.Resolve(t)).Where(c => c != null).ToList();
        Assert.Equal(33, controllers.Count);
        foreach (var controller in controllers)
        {
            // Collects each public IViewModelManager property of the controller.
            var managers = controller.GetType().GetProperties().Where(p => p.PropertyType == typeof(IViewModelManager))
                .Select(p => (IViewModelManager)p.GetValue(controller)).ToList();
            // CreateEmpty reveals which view model type the controller makes.
            var type = controller.CreateEmpty().GetType();
            var view = new GameObject(type.Name).AddComponent<AnyView>();
            view.Model = type;
            // Fetching through a view of that type should create the model and add it to each
            // manager, and disposing it should remove it from all of them.
            var model = ViewService.FetchViewModel(view);
            Assert.IsType(type, model);
            Assert.NotEmpty(managers);
            Assert.All(managers, m => Assert.Contains(model, m));
            model.Dispose();
            Assert.All(managers, m => Assert.DoesNotContain(model, m));
        }
    }

    [Fact]
    public void WiredCommandsReachTheirHandlersWithSenderAndArgument()
    {
        TestHost.Boot();
        Calls.Clear();
        var piece = (MapPieceViewModel)Wire(new MapPieceProbe()).Create("piece");
        var map = (MapUIViewModel)Wire(new MapUIProbe()).Create("map");
        var journal = (QuestJournalViewModel)Wire(new QuestJournalProbe()).Create("journal");
        var timeline = (TimelineUIViewModel)Wire(new TimelineProbe()).Create("timeline");
        var unlock = new UnlockQuestJournalItemInfoCommand();
        var shift = new RunTimeShiftCommand();

        piece.ExecuteSelectMapPiece();
        map.ExecuteSetupMapPiece();
        // Arguments pass through unchanged: the flag arrives as True, and the two commands arrive
        // as the same instances.
        map.ExecuteCheckAndUnlockLevelGroup(true);
        journal.ExecuteReload();
        journal.ExecuteLoadQuestJournalItems();
        journal.ExecuteSetQuestJournalItemSaveData();
        journal.Execute(unlock);
        timeline.Execute(shift);

        Assert.Equal(new[] { "SelectMapPiece piece", "SetupMapPiece map", "CheckAndUnlockLevelGroup map True",
            "Reload journal", "LoadQuestJournalItems journal", "SetQuestJournalItemSaveData journal",
            "UnlockQuestJournalItemInfo journal " + unlock.GetHashCode(), "RunTimeShift timeline " + shift.GetHashCode() }, Calls);
    }

    class PieceView : MapPieceViewBase
    {
        /// <summary>
        /// Change handlers record their value, so the list shows the order in which they fire.
        /// </summary>
        public override void IsUnlockedChanged(bool value) { Calls.Add("IsUnlocked " + value); }
        public override void IsPlayerHereChanged(bool value) { Calls.Add("IsPlayerHere " + value); }
    }

    class BarView : KeywordBarViewBase
    {
        public override void MinigameNumberChanged(int value) { Calls.Add("MinigameNumber " + value); }
        public override void CursiveLetterChanged(GameObject value) { Calls.Add("CursiveLetter " + value.name); }
    }

    class LondonView : LondonJournalUIViewBase
    {
        public override void SelectedItemChanged(int value) { Calls.Add("SelectedItem " + value); }
        /// <summary>
        /// Activation handlers are recorded for the show and hide test.
        /// </summary>
        protected override void OnActive() { Calls.Add("London active"); }
        protected override void OnInactive() { Calls.Add("London inactive"); }
    }

    class JournalView : QuestJournalUIViewBase
    {
        public override void CurrentQuestGameOrderChanged(int value) { Calls.Add("CurrentQuestGameOrder " + value); }
        protected override void OnActive() { Calls.Add("Journal active"); }
        protected override void OnInactive() { Calls.Add("Journal inactive"); }
    }

    static T Add<T>(Action<T> inspector = null) where T : ViewBase
    {
        // The component goes onto an active object and the inspector fields are set right after
        // it; tests then step a frame so the views bind.
        var view = new GameObject(typeof(T).Name).AddComponent<T>();
        if (inspector != null) inspector(view);
        return view;
    }

    /// <summary>The live view bound to the view model, or null.</summary>
    static ViewBase ViewOf(ViewModel model)
    {
        // SingleOrDefault throws if two live views share the model.
        return UnityEngine.Object.FindObjectsOfType<ViewBase>().SingleOrDefault(v => v.ViewModelObject == model);
    }

    static void AssertCollectionGetsViews<T>(ModelCollection<T> collection, T item, Type viewType) where T : ViewModel
    {
        // Adding an item to a collection creates its view at once.
        collection.Add(item);
        Assert.IsAssignableFrom(viewType, ViewOf(item));
        collection.Remove(item);
        // Removed views are destroyed at the end of the frame, so one frame passes before the
        // check.
        TestHost.Frames(1);
        Assert.Null(ViewOf(item));
    }

    [Fact]
    public void ScreenViewsCopyTheirInspectorValuesAndFollowTheirModels()
    {
        TestHost.Boot();
        Calls.Clear();
        var letter = new GameObject("Letter");
        var chapters = new List<List<int>> { new List<int> { 1, 2 } };
        var unlocked = new SortedDictionary<int, int> { { 1, 2 } };
        // Inspector fields with a leading underscore seed the view models when the views bind.
        var piece = Add<PieceView>(v => { v._IsPlayerHere = true; v._WorldGroup = (WorldGroup)2; v._IsUFrameBindingFinished = true; v._IsUnlocked = true; });
        var cursor = Add<LetterCursorViewBase>(v => v._IsUframeBindingFinished = true);
        var bar = Add<BarView>(v => { v._CursiveLetter = letter; v._MinigameNumber = 3; });
        var read = Add<ReadLetterMinigameUIViewBase>(v => v._Cursor = cursor);
        var london = Add<LondonView>(v => { v._SelectedItem = 2; v._ItemIndexByChapterList = chapters; });
        var journal = Add<JournalView>(v => { v._UnlockedItemNumDict = unlocked; v._CurrentQuestGameOrder = 4; });
        var gallery = Add<BaseIllustGalleryUIView>(v => v._ShouldUseCaption = true);
        var map = Add<MapUIViewBase>();
        var message = Add<BaseGameMessageUIViewBase>();
        var debug = Add<DebugUIRootViewBase>(v => v._BindSelectLuaConsole = v._BindSelectSequenceConsole = v._BindSelectConvenience
            = v._BindSelectDashBoard = v._BindSelectData = v._BindSelectDialogue = v._BindSelectLevelSelection = false);
        TestHost.Frames(1);

        // After binding, each view model holds the inspector values, and reference values such as
        // the letter, cursor, chapter list and dictionary are the same objects.
        Assert.Equal(new object[] { true, (WorldGroup)2, true, true }, new object[] { piece.MapPiece.IsPlayerHere, piece.MapPiece.WorldGroup, piece.MapPiece.IsUFrameBindingFinished, piece.MapPiece.IsUnlocked });
        Assert.True(cursor.LetterCursor.IsUframeBindingFinished);
        Assert.Equal(new object[] { letter, 3 }, new object[] { bar.KeywordBar.CursiveLetter, bar.KeywordBar.MinigameNumber });
        Assert.Same(cursor.LetterCursor, read.ReadLetterMinigameUI.Cursor);
        Assert.Equal(2, london.LondonJournal.SelectedItem);
        Assert.Same(chapters, london.LondonJournal.ItemIndexByChapterList);
        Assert.Same(unlocked, journal.QuestJournal.UnlockedItemNumDict);
        Assert.Equal(4, journal.QuestJournal.CurrentQuestGameOrder);
        Assert.True(gallery.BaseIllustGalleryUI.ShouldUseCaption);

        piece.MapPiece.IsUnlocked = false;
        bar.KeywordBar.MinigameNumber = 5;
        london.LondonJournal.SelectedItem = 6;
        journal.QuestJournal.CurrentQuestGameOrder = 7;
        // Each probed change handler fires once at binding with the inspector value and then once
        // per change.
        Assert.Equal(new[] { "IsUnlocked True", "IsPlayerHere True", "MinigameNumber 3", "CursiveLetter Letter", "SelectedItem 2",
            "CurrentQuestGameOrder 4", "IsUnlocked False", "MinigameNumber 5", "SelectedItem 6", "CurrentQuestGameOrder 7" }, Calls);

        UnlockAllPurchasedIllustsCommand sent = null;
        gallery.BaseIllustGalleryUI.UnlockAllPurchasedIllusts.Subscribe(c => sent = c);
        // A command published on the event aggregator reaches the gallery view model, with that
        // model as Sender.
        TestHost.Publish(new UnlockAllPurchasedIllustsCommand());
        Assert.Same(gallery.BaseIllustGalleryUI, sent.Sender);

        var events = uFrameKernel.EventAggregator;
        AssertCollectionGetsViews(map.MapUI.MapPieceCollection, new MapPieceViewModel(events), typeof(MapPieceViewBase));
        AssertCollectionGetsViews(read.ReadLetterMinigameUI.KeywordBarCollection, new KeywordBarViewModel(events), typeof(KeywordBarViewBase));
        // Game message pieces get a plain ViewBase, and the debug root's collection gives a letter
        // cursor model a LetterCursorViewBase.
        AssertCollectionGetsViews(message.BaseGameMessageUI.GameMessagePieceCollection, new BaseGameMessagePieceViewModel(events), typeof(ViewBase));
        AssertCollectionGetsViews(debug.DebugUIRoot.Collections, new LetterCursorViewModel(events), typeof(LetterCursorViewBase));
    }

    [Fact]
    public void ScreensShowAndHideTheirContainerAsIsActiveChanges()
    {
        TestHost.Boot();
        var journal = Add<JournalView>(v => v.uiContainer = new GameObject("JournalContainer"));
        var london = Add<LondonView>(v => v.uiContainer = new GameObject("LondonContainer"));
        TestHost.Frames(1);
        Calls.Clear();
        // A screen's container is shown once binding is done.
        Assert.True(journal.uiContainer.activeSelf);

        journal.ExecuteShow();
        london.ExecuteShow();
        // The shown state is sampled before closing.
        var shown = new[] { journal.uiContainer.activeSelf, london.uiContainer.activeSelf, journal.BaseUI.IsActive };
        journal.ExecuteClose();
        london.ExecuteClose();
        // Closing the journal again after it is closed adds no second inactive call.
        journal.ExecuteClose();
        Assert.Equal(new[] { true, true, true }, shown);
        Assert.False(journal.uiContainer.activeSelf || london.uiContainer.activeSelf);
        Assert.Equal(new[] { "Journal active", "London active", "Journal inactive", "London inactive" }, Calls);
    }

    static T RoundTrip<T>(T model, bool deep, T target) where T : ViewModel
    {
        // Writes with the chosen depth, then reads the text back with the same depth into a
        // separate target.
        var stream = new JsonStream { DeepSerialize = deep };
        model.Write(stream);
        target.Read(new JsonStream(stream.ToString()) { DeepSerialize = deep });
        return target;
    }

    static T Make<T>(string identifier) where T : ViewModel
    {
        // View models are built with the kernel's aggregator, the constructor argument these types
        // take.
        var model = (T)Activator.CreateInstance(typeof(T), uFrameKernel.EventAggregator);
        model.Identifier = identifier;
        return model;
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ViewModelsWriteTheirStateAndReadItBack(bool deep)
    {
        TestHost.Boot();
        var piece = Make<MapPieceViewModel>("piece");
        piece.IsPlayerHere = piece.IsUFrameBindingFinished = piece.IsUnlocked = true;
        piece.WorldGroup = (WorldGroup)2;
        // The identifier is written too, so the target takes "piece".
        var piece2 = RoundTrip(piece, deep, Make<MapPieceViewModel>("other"));
        Assert.Equal(new object[] { "piece", true, true, true, (WorldGroup)2 },
            new object[] { piece2.Identifier, piece2.IsPlayerHere, piece2.IsUFrameBindingFinished, piece2.IsUnlocked, piece2.WorldGroup });

        var map = Make<MapUIViewModel>("map");
        map.MapPieceCollection.Add(piece);
        var map2 = Make<MapUIViewModel>("other");
        var kept = Make<MapPieceViewModel>("kept");
        map2.MapPieceCollection.Add(kept);
        RoundTrip(map, deep, map2);
        // Deep reads replace the target's collection with the written items, while shallow reads
        // leave it as it was, which here is the kept piece.
        Assert.Equal(deep ? "piece True" : "kept False", string.Join(",", map2.MapPieceCollection.Select(p => p.Identifier + " " + p.IsUnlocked)));

        var journal = Make<QuestJournalViewModel>("journal");
        journal.CurrentQuestGameOrder = 3;
        journal.ItemCollection.Add(Make<QuestJournalItemViewModel>("item"));
        var journal2 = Make<QuestJournalViewModel>("other");
        journal2.ItemCollection.Add(Make<QuestJournalItemViewModel>("kept"));
        RoundTrip(journal, deep, journal2);
        Assert.Equal(3, journal2.CurrentQuestGameOrder);
        Assert.Equal(deep ? "item" : "kept", string.Join(",", journal2.ItemCollection.Select(i => i.Identifier)));

        var timeline = Make<TimelineUIViewModel>("timeline");
        timeline.CurPlayerIndicatorQuestMainName = "Quest_18";
        // Strings round-trip at either depth.
        Assert.Equal("Quest_18", RoundTrip(timeline, deep, Make<TimelineUIViewModel>("other")).CurPlayerIndicatorQuestMainName);
    }
}
