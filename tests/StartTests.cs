/*
 * Drives the game's start through TestHost and checks what it leaves behind: which scenes are
 * loaded, the Dialogue System's current-scene variable, the kernel container's bindings, and the
 * objects the intro creates. Each test begins with TestHost.Boot or Reset, which give a fresh
 * engine, cleared player prefs and a new captured console log. Tests then advance with
 * TestHost.Frames and publish commands through the kernel's event aggregator. The culture test
 * swaps CurrentUICulture only around its scene loads.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using Welravia;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Counts every Transform whose name matches exactly, so an object created twice shows up as 2
    /// rather than passing a simple existence check.
    /// </summary>
    static int Named(string name) { return Object.FindObjectsOfType<Transform>().Count(t => t.name == name); }

    [Fact]
    public void TheStartReachesTheMainMenuWithTheIntroSetUp()
    {
        TestHost.Boot();
        // The intro has been unloaded by the time the main menu is up, while the kernel scene
        // stays loaded underneath it.
        Assert.False(TestHost.IsLoaded("IntroScene"));
        Assert.True(TestHost.IsLoaded(GameHost.KernelScene));
        Assert.Equal("MainMenuScene", DialogueLua.GetVariable("CurSceneName").AsString);
        // The transition waits for the notice's 1.5 s.
        Assert.True(Time.time >= 1.5f);
        Assert.Contains("ShowLogo completed", TestHost.Log.ToString());

        // The kernel: every [Inject] key of src/ resolves, and every controller is registered.
        var game = typeof(IntroScene).Assembly.GetTypes();
        // DeclaredOnly checks each injected member once, on the type that declares it, instead of
        // again on every subclass that inherits it.
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        foreach (var type in game)
        {
            // The attribute's Name is passed along, so named bindings must resolve under that
            // name; the message names the failing type and member.
            foreach (var p in type.GetProperties(all).Where(p => p.GetCustomAttribute<InjectAttribute>() != null))
                Assert.True(uFrameKernel.Container.Resolve(p.PropertyType, p.GetCustomAttribute<InjectAttribute>().Name) != null, type.Name + "." + p.Name);
            foreach (var f in type.GetFields(all).Where(f => f.GetCustomAttribute<InjectAttribute>() != null))
                Assert.True(uFrameKernel.Container.Resolve(f.FieldType, f.GetCustomAttribute<InjectAttribute>().Name) != null, type.Name + "." + f.Name);
        }
        // Only concrete leaf controllers must be registered: any controller that another type
        // derives from is skipped, since the subclass is the one bound.
        foreach (var type in game.Where(t => typeof(Controller).IsAssignableFrom(t) && !t.IsAbstract && !game.Any(s => s.BaseType == t)))
            Assert.True(uFrameKernel.Container.Resolve(type) != null, type.Name);

        // The intro's setup: data, version, tweening, store, pools, debug canvas, kept object.
        System.Collections.Generic.Dictionary<string, object> saveData;
        Assert.True(GameDataEditor.GDEDataManager.Get("SaveData", out saveData));
        // The empty default makes a missing key fail the comparison instead of throwing.
        Assert.Equal(Application.version, PlayerPrefs.GetString("Key_AppVersion", ""));
        Assert.True(DOTween.initialized);
        Assert.False(DOTween.useSafeMode);
        Assert.True(IAPHelper.IsInitialized());
        Assert.Equal("$9.99", IAPHelper.GetPriceText("gseeds.jekyllandhyde.package1"));
        var pools = ObjectPoolingManager.Instance.transform;
        // GetComponentsInChildren(true) also returns inactive objects, nested children and the
        // pool root itself; the parent filter keeps only direct children.
        var pooled = pools.gameObject.GetComponentsInChildren<Transform>(true).Where(t => t.parent == pools).Select(t => t.gameObject).ToList();
        Assert.Equal(1, pooled.Count(g => g.name == "Player(Clone)"));
        Assert.Equal(15, pooled.Count(g => g.name == "NPC(Clone)"));
        // 16 is the 1 player plus the 15 NPCs, so the pool holds nothing else.
        Assert.Equal(16, pooled.Count);
        Assert.All(pooled, g => Assert.False(g.activeSelf));
        Assert.Equal(1, Named("DebugUICanvas"));
        Assert.NotNull(GameObject.Find("/DontDestroyObject"));
    }

    [Theory]
    [InlineData("zh-CN", "zhchs", true)]
    [InlineData("zh-TW", "zhcht", false)]
    [InlineData("fr-FR", "en", false)]
    public void TheIntroShowsTheLogoOfTheSystemLanguageUntilTheNoticeReplacesIt(string culture, string language, bool chinese)
    {
        // Reset rather than Boot, so the scenes load while the chosen culture is in effect.
        TestHost.Reset();
        var before = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        // The finally block restores the culture even if a load throws, so later tests are
        // unaffected.
        try
        {
            SceneManager.LoadScene(GameHost.KernelScene, LoadSceneMode.Additive);
            SceneManager.LoadScene("IntroScene", LoadSceneMode.Additive);
        }
        finally { CultureInfo.CurrentUICulture = before; }
        // Only zh-CN shows the Chinese logo; zh-TW gets the zhcht language but the standard logo,
        // and fr-FR falls back to en.
        Assert.Equal(language, Localization.Language);
        var panel = GameObject.Find("/IntroScene").transform.Find("Canvas/PnlIntro");
        Assert.Equal(chinese, panel.Find("ImgWelraviaLogo_CHS").gameObject.activeSelf);
        Assert.Equal(!chinese, panel.Find("ImgWelraviaLogo").gameObject.activeSelf);

        // After one frame both logos are hidden and the headphone notice replaces them.
        TestHost.Frames(1);
        Assert.False(panel.Find("ImgWelraviaLogo_CHS").gameObject.activeSelf);
        Assert.False(panel.Find("ImgWelraviaLogo").gameObject.activeSelf);
        Assert.True(panel.Find("Headphone").gameObject.activeSelf);
    }

    [Fact]
    public void ATransitionToALevelHandsOverItsSettingsAndShowsItsField()
    {
        TestHost.Boot();
        // The same settings instance is checked later with Assert.Same, so the level must receive
        // this object and not a copy.
        var settings = new LevelSceneSettings { prevSceneName = "MainMenuScene" };
        TestHost.Publish(new SceneTransitionCommand { UnloadSceneName = "MainMenuScene", LoadSceneName = "Level_02", SceneSettings = settings });
        TestHost.Frames(1);
        Assert.False(TestHost.IsLoaded("MainMenuScene"));
        Assert.True(TestHost.IsLoaded("Level_02"));
        Assert.Equal("Level_02", DialogueLua.GetVariable("CurSceneName").AsString);
        var level = Object.FindObjectOfType<LevelScene>();
        Assert.Same(settings, level.Settings);
        Assert.Equal("Level_02", level.sceneName);
        // The expected level name is the part of the scene name after the underscore.
        Assert.Equal("02", level.levelName);
        // The Field found must belong to the loaded level's own scene.
        Assert.Equal("Level_02", level.levelField.scene.name);
        Assert.True(level.levelField.activeSelf);
        Assert.True(level.CompareTag("LevelScene"));

        // A level without a Field says so, and its loader goes on.
        Engine.RegisterScene("Level_03", () => new GameObject("LevelScene").AddComponent<LevelScene>());
        TestHost.Publish(new SceneTransitionCommand { UnloadSceneName = "Level_02", LoadSceneName = "Level_03", SceneSettings = new LevelSceneSettings() });
        TestHost.Frames(1);
        Assert.False(TestHost.IsLoaded("Level_02"));
        Assert.Null(Object.FindObjectOfType<LevelScene>().levelField);
        Assert.Contains("Error: Should not occur!!. Make sure field exist.", TestHost.Log.ToString());
        // The missing Field is logged as an error, but no exception escapes.
        Assert.DoesNotContain("Exception", TestHost.Log.ToString());
    }
}
