using System;
using System.IO;
using AdNetwork;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using uFrame.Kernel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Boots the game the way the start does, on a clean engine, and captures the log.</summary>
public static class TestHost
{
    public static StringWriter Log { get; private set; }

    /// <summary>A fresh engine with the start's scenes registered; nothing loaded yet.</summary>
    public static void Reset()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        StandInStore.Reset();
        Advertisement.ShowsFail = false;
        Localization.Language = "";
        Log = new StringWriter();
        Console.SetOut(Log);
        GameHost.RegisterScenes();
    }

    /// <summary>Runs the start until the main menu is loaded.</summary>
    public static void Boot()
    {
        Reset();
        Assert.True(GameHost.Start(300), "the main menu was not reached");
    }

    public static void Publish<T>(T evt) { uFrameKernel.EventAggregator.Publish(evt); }

    public static void Frames(int count) { for (var i = 0; i < count; i++) Engine.Frame(); }

    public static bool IsLoaded(string scene) { return SceneManager.GetSceneByName(scene).isLoaded; }
}
