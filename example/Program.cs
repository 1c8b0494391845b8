/*
 * Registers with the Engine a builder callback for each scene name and prefab path the game loads,
 * and adds two products to StandInStore. It then loads the kernel and intro scenes additively and
 * steps frames until the scene named "MainMenuScene" reports loaded. Main calls RegisterScenes
 * before Start, so every builder is registered before any scene is loaded by name. Main turns the
 * outcome into a process exit code.
 */
using System;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using uFrame.Kernel;
using Welravia;

/// <summary>
/// The host's part of the start: it builds the scenes in code (scene files are not written),
/// registers blank placeholders for the prefabs the game loads, loads the kernel and intro
/// scenes, and runs frames until the main menu is loaded.
/// </summary>
public static class GameHost
{
    /// <summary>
    /// One constant serves both the registration and the load in Start, so the two names cannot
    /// drift apart.
    /// </summary>
    public const string KernelScene = "WelraviaKernelScene";

    public static void RegisterScenes()
    {
        Engine.RegisterScene(KernelScene, BuildKernelScene);
        Engine.RegisterScene("IntroScene", BuildIntroScene);
        Engine.RegisterScene("MainMenuScene", () => new GameObject("MainMenuScene").AddComponent<MainMenuScene>());
        Engine.RegisterScene("ChapterScene", () => new GameObject("ChapterScene").AddComponent<ChapterScene>());
        Engine.RegisterScene("EndingScene", () => new GameObject("EndingScene").AddComponent<EndingScene>());
        Engine.RegisterScene("LoadingScene", () => new GameObject("LoadingScene").AddComponent<LoadingScene>());
        Engine.RegisterScene("ExperimentJournalScene", () => new GameObject("ExperimentJournalScene").AddComponent<ExperimentJournalScene>());
        // Both level names share one builder. Each load creates a LevelScene host plus an empty
        // GameObject named "Field". The loop variable is only used as the registered name.
        foreach (var level in new[] { "Level_01", "Level_02" })
            Engine.RegisterScene(level, () => { new GameObject("LevelScene").AddComponent<LevelScene>(); new GameObject("Field"); });

        // Each prefab path yields a bare GameObject with the given name and no components.
        Engine.RegisterPrefab("Prefabs/Characters/Parents/Player", () => new GameObject("Player"));
        Engine.RegisterPrefab("Prefabs/Characters/Parents/NPC", () => new GameObject("NPC"));
        Engine.RegisterPrefab("Debug/DebugUICanvas", () => new GameObject("DebugUICanvas"));

        // Each product carries a decimal price and a separate display string, and nothing here
        // ties the two together. For example, 9.99m is paired by hand with "$9.99", so changing
        // one means changing the other.
        StandInStore.AddProduct("gseeds.jekyllandhyde.package1", 9.99m, "$9.99");
        StandInStore.AddProduct("gseeds.jekyllandhyde.package1dc", 6.99m, "$6.99");
    }

    static void BuildKernelScene()
    {
        // The dialogue database is read from the "Data/dialogue_database" text resource and passed
        // to DialogueManager.Initialize. This happens before the Kernel GameObject and its
        // components are created.
        DialogueManager.Initialize(DialogueDatabase.Load(Resources.Load<TextAsset>("Data/dialogue_database").text));
        // Every service and scene loader is a component on this one "Kernel" GameObject, added in
        // the order listed, with uFrameKernel first.
        var kernel = new GameObject("Kernel");
        kernel.AddComponent<uFrameKernel>();
        kernel.AddComponent<Jekyll_GameSystemLoader>();
        kernel.AddComponent<SoundSystemLoader>();
        kernel.AddComponent<IAPEventService>();
        kernel.AddComponent<DialogueScriptService>();
        kernel.AddComponent<SceneTransitionService>();
        kernel.AddComponent<NormalStatusActionService>();
        kernel.AddComponent<AdsService>();
        kernel.AddComponent<IntroSceneLoader>();
        kernel.AddComponent<MainMenuSceneLoader>();
        kernel.AddComponent<LevelSceneLoader>();
        kernel.AddComponent<ChapterSceneLoader>();
        kernel.AddComponent<EndingSceneLoader>();
        kernel.AddComponent<LoadingSceneLoader>();
        kernel.AddComponent<ExperimentJournalSceneLoader>();
    }

    static void BuildIntroScene()
    {
        var intro = new GameObject("IntroScene");
        var panel = new GameObject("PnlIntro");
        var canvas = new GameObject("Canvas");
        // Builds the hierarchy IntroScene > Canvas > PnlIntro, then puts the two logo objects and
        // "Headphone" under PnlIntro.
        canvas.transform.SetParent(intro.transform);
        panel.transform.SetParent(canvas.transform);
        foreach (var name in new[] { "ImgWelraviaLogo", "ImgWelraviaLogo_CHS", "Headphone" })
            new GameObject(name).transform.SetParent(panel.transform);
        // DontDestroyObject is created at the root, not under the intro hierarchy, and is assigned
        // to the IntroScene component's dontDestroyObject field.
        intro.AddComponent<IntroScene>().dontDestroyObject = new GameObject("DontDestroyObject");
    }

    /// <summary>Loads the kernel and intro scenes; true once the main menu is loaded.</summary>
    public static bool Start(int maxFrames)
    {
        // The kernel scene is requested before the intro. Both use Additive mode, so loading one
        // does not unload the other.
        SceneManager.LoadScene(KernelScene, LoadSceneMode.Additive);
        SceneManager.LoadScene("IntroScene", LoadSceneMode.Additive);
        // Engine.RunUntil checks whether the main menu scene is loaded, for at most maxFrames
        // frames. The result is returned unchanged, so false means the menu did not load within
        // that limit.
        return Engine.RunUntil(() => SceneManager.GetSceneByName("MainMenuScene").isLoaded, maxFrames);
    }

    public static int Main()
    {
        RegisterScenes();
        var reached = Start(300);
        // Time.frameCount and Time.time report how many frames and seconds the run took up to this
        // point.
        Console.WriteLine(reached
            ? "Main menu loaded after " + Time.frameCount + " frames (" + Time.time.ToString("0.0") + " s)."
            : "The main menu was not reached.");
        // Exit code 0 means the menu was reached within 300 frames; 1 means it was not.
        return reached ? 0 : 1;
    }
}
