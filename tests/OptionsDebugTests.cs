/*
 * Tests the options popup, the sharing button and the debug panels on objects built in code with
 * the HudShopTests helpers. The options popup is checked through its sliders and toggles, the
 * audio mixer levels they set and the values they save to ObscuredPrefs. The debug panels are
 * checked through Dialogue System Lua fields, game save data and the commands they publish. Each
 * test boots the host first except the ending count test, which starts the game with the debug
 * canvas registered as a prefab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using GameDataEditor;
using PixelCrushers.DialogueSystem;
using uFrame.Kernel;
using uFrame.MVVM.ViewModels;
using uFrame.MVVM.Views;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Welravia;
using Xunit;
using static HudShopTests;

/// <summary>The options popup, the sharing button and the debug panels.</summary>
public class OptionsDebugTests
{
    /// <summary>
    /// Every options control sits under this path inside the container.
    /// </summary>
    const string Box = "Panel/PnlBackgroundBox/";

    /// <summary>The options popup as its scene holds it: hidden, its volume sliders at full.</summary>
    static OptionUIView Options(AudioMixer mixer, out GameObject container)
    {
        // Both sliders start at full and the container starts hidden.
        var c = container = new GameObject("OptionUI");
        foreach (var row in new[] { "BGM", "SFX" }) Add<Slider>(c, Box + row + "/Slider").value = 1f;
        foreach (var row in new[] { "BGM", "SFX", "Sharing" }) Add<Toggle>(c, Box + row + "/Toggle");
        Add<Button>(c, "Panel/ButtonClose/Button");
        c.SetActive(false);
        // The view receives the container and the mixer whose parameters it writes before it
        // wakes.
        var view = View<OptionUIView>("OptionUIView", v => { v.uiContainer = c; v.mixer = mixer; });
        TestHost.Frames(2);
        return view;
    }

    static T Control<T>(GameObject container, string path) where T : Component
    {
        return container.transform.Find(Box + path).GetComponent<T>();
    }

    static float Level(AudioMixer mixer, string parameter)
    {
        // Fails the test if the mixer lacks the parameter.
        Assert.True(mixer.GetFloat(parameter, out var value));
        return value;
    }

    [Fact]
    public void OptionsSetTheMixerSaveTheVolumesAndTheSharingFlag()
    {
        TestHost.Boot();
        var mixer = new AudioMixer("BGMVolumeParam", "SFXVolumeParam");
        var sharing = Heard<SetSharingOnCommand>();
        Options(mixer, out var container);
        // Waking the view publishes the sharing flag once, and with nothing saved the flag is on.
        Assert.True(sharing.Single().isSharingOn);
        TestHost.Publish(new OpenOptionUICommand());
        Assert.True(container.activeSelf);

        // The level is -80 + 80 × the fourth root of the slider value, so 0.5 gives about -12.73
        // dB and 0.0625 gives -80 + 80 × 0.5 = -40 dB; each value is also saved under its key.
        Control<Slider>(container, "BGM/Slider").value = 0.5f;
        Control<Slider>(container, "SFX/Slider").value = 0.0625f;
        Assert.Equal(-12.73f, Level(mixer, "BGMVolumeParam"), 2);
        Assert.Equal(-40f, Level(mixer, "SFXVolumeParam"), 3);
        Assert.Equal(0.5f, ObscuredPrefs.GetFloat("Key_BGMVolume", -1));
        Assert.Equal(0.0625f, ObscuredPrefs.GetFloat("Key_SFXVolume", -1));

        var bgmToggle = Control<Toggle>(container, "BGM/Toggle");
        // Muting a channel disables its slider, drops its level to -80 dB and saves 0.
        bgmToggle.isOn = false;
        Assert.False(Control<Slider>(container, "BGM/Slider").interactable);
        Assert.Equal(-80f, Level(mixer, "BGMVolumeParam"));
        Assert.Equal(0f, ObscuredPrefs.GetFloat("Key_BGMVolume", -1));
        // Turning the channel back on expects 0 dB, the level of a full slider, rather than the
        // level for the earlier 0.5.
        bgmToggle.isOn = true;
        Assert.True(Control<Slider>(container, "BGM/Slider").interactable);
        Assert.Equal(0f, Level(mixer, "BGMVolumeParam"));

        // The sharing toggle publishes the new flag and saves it.
        Control<Toggle>(container, "Sharing/Toggle").isOn = false;
        Assert.False(sharing[sharing.Count - 1].isSharingOn);
        Assert.False(ObscuredPrefs.GetBool("Key_CaptureSharingOn", true));

        container.transform.Find("Panel/ButtonClose/Button").GetComponent<Button>().onClick.Invoke();
        Assert.False(container.activeSelf);
    }

    [Fact]
    public void OptionsBringBackSavedValuesAndLogAMissingMixerParameter()
    {
        TestHost.Boot();
        // Saved values are read when the view wakes.
        ObscuredPrefs.SetFloat("Key_BGMVolume", 0.25f);
        ObscuredPrefs.SetFloat("Key_SFXVolume", 0f);
        ObscuredPrefs.SetBool("Key_CaptureSharingOn", false);
        // This mixer has no SFX parameter.
        var mixer = new AudioMixer("BGMVolumeParam");
        Options(mixer, out var container);

        Assert.Equal(0.25f, Control<Slider>(container, "BGM/Slider").value);
        Assert.True(Control<Toggle>(container, "BGM/Toggle").isOn);
        // The fourth root of 0.25 is √0.5, so the level is -80 + 80 × √0.5, about -23.43 dB.
        Assert.Equal(-80f + (float)Math.Sqrt(0.5) * 80f, Level(mixer, "BGMVolumeParam"), 3);
        Assert.Equal(0f, Control<Slider>(container, "SFX/Slider").value);
        // A saved SFX volume of 0 comes back as muted: the toggle is off and the slider is
        // disabled.
        Assert.False(Control<Toggle>(container, "SFX/Toggle").isOn);
        Assert.False(Control<Slider>(container, "SFX/Slider").interactable);
        Assert.False(Control<Toggle>(container, "Sharing/Toggle").isOn);
        // Setting the missing SFX parameter logs an error and does not create the parameter.
        Assert.Contains("Error: no such channalName or parameter controlled by other side", TestHost.Log.ToString());
        Assert.False(mixer.GetFloat("SFXVolumeParam", out _));
    }

    [Fact]
    public void SharingButtonStaysHiddenWhateverTheSetting()
    {
        TestHost.Boot();
        ObscuredPrefs.SetBool("Key_CaptureSharingOn", true);
        var container = new GameObject("SharingUI");
        container.AddComponent<Button>();
        View<SharingUIView>("SharingUIView", v => v.uiContainer = container);
        TestHost.Frames(2);
        // The button stays inactive even with sharing saved as on and a SetSharingOnCommand sent.
        Assert.False(container.activeSelf);
        TestHost.Publish(new SetSharingOnCommand { isSharingOn = true });
        Assert.False(container.activeSelf);
    }

    /// <summary>Gives the convenience panel its controls, as its scene does.</summary>
    static void Controls(ConvenienceDebugUIView v)
    {
        // Used as View's setup, so these fields are set before the panel wakes.
        v.allIAPEventUnlockButton = Add<Button>(v.gameObject, "Unlock");
        v.completeAllEventButton = Add<Button>(v.gameObject, "Complete");
        v.endingCountInputField = Add<InputField>(v.gameObject, "EndingCount");
        v.showLogToggle = Add<Toggle>(v.gameObject, "ShowLog");
    }

    static ConvenienceDebugUIView Convenience()
    {
        var view = View<ConvenienceDebugUIView>("ConvenienceDebugUI", Controls);
        TestHost.Frames(2);
        return view;
    }

    [Fact]
    public void ConvenienceUnlocksEveryHiddenQuestWithoutPopups()
    {
        TestHost.Boot();
        var queued = Heard<AddActionToNormalStatusActionCommand>();
        Convenience().allIAPEventUnlockButton.onClick.Invoke();
        TestHost.Frames(1);
        // One click unlocks quests 18 through 29 without queuing actions or opening popups.
        for (var quest = 18; quest <= 29; quest++)
            Assert.True(DialogueLua.GetQuestField("Quest_" + quest, "IsEventUnlocked").AsBool);
        Assert.Empty(queued);
        Assert.Null(uFrameKernel.Container.Resolve<BaseModalPopupUIController>().BaseModalPopupUIViewModels.FirstOrDefault());
    }

    [Fact]
    public void ConvenienceCompletesAllEventsThenSavesAndLoads()
    {
        TestHost.Boot();
        // Entry counts decide the completed-entry lists: 3 entries give "1,2,3", and 0 entries
        // give an empty list while the quest still counts as completed.
        DialogueLua.SetQuestField("Quest_01", "Entry Count", 3);
        DialogueLua.SetQuestField("Quest_18", "Entry Count", 0);
        var order = new List<string>();
        uFrameKernel.EventAggregator.OnEvent<SaveGameDataCommand>().Subscribe(_ => order.Add("save"));
        uFrameKernel.EventAggregator.OnEvent<LoadGameDataCommand>().Subscribe(_ => order.Add("load"));

        Convenience().completeAllEventButton.onClick.Invoke();
        Assert.Equal("1,2,3", DialogueLua.GetQuestField("Quest_01", "EntryCompletedAtLeastOnceList").AsString);
        Assert.Equal("", DialogueLua.GetQuestField("Quest_18", "EntryCompletedAtLeastOnceList").AsString);
        Assert.Equal("1", DialogueLua.GetQuestField("Quest_29", "EntryCompletedAtLeastOnceList").AsString);
        Assert.True(DialogueLua.GetQuestField("Quest_18", "IsCompletedAtLeastOnce").AsBool);
        // Completing the events also unlocks the mansion level group, and then publishes a save
        // before a load.
        Assert.True(DialogueLua.GetLocationField("LevelGroup_Mansion", "IsUnlocked").AsBool);
        Assert.Equal(new[] { "save", "load" }, order);
    }

    /// <summary>The convenience panel, counting its showings.</summary>
    class CountedConvenience : ConvenienceDebugUIView
    {
        /// <summary>
        /// Incremented after the base OnActive, so it counts each activation.
        /// </summary>
        public int Showings;
        public override void OnActive() { base.OnActive(); Showings++; }
    }

    [Fact]
    public void ConvenienceShowsTheSavedEndingCountSavesOnlyWholeOnesAndTogglesTheLog()
    {
        // The prefab is registered before GameHost.Start, which the test expects to bring up the
        // canvas with the counting panel.
        TestHost.Reset();
        Engine.RegisterPrefab("Debug/DebugUICanvas", () =>
        {
            var canvas = new GameObject("DebugUICanvas");
            Controls(Add<CountedConvenience>(canvas, "Convenience"));
            return canvas;
        });
        Assert.True(GameHost.Start(300));
        var view = UnityEngine.Object.FindObjectOfType<CountedConvenience>();
        // The field shows the saved ending count, 0 at first, after one activation.
        Assert.Equal(new object[] { "0", 1 }, new object[] { view.endingCountInputField.text, view.Showings });

        // Only "3" parses as a whole number, so "three" and "2.5" leave the saved count at 3.
        view.endingCountInputField.onEndEdit.Invoke("3");
        view.endingCountInputField.onEndEdit.Invoke("three");
        view.endingCountInputField.onEndEdit.Invoke("2.5");
        Assert.Equal(3, new GDEGame_SaveDataData(GDEItemKeys.Game_SaveData_SaveData).endingCount);
        new GDEGame_SaveDataData(GDEItemKeys.Game_SaveData_SaveData).endingCount = 5;
        // Reactivating the panel reads the saved count again, so the 5 written straight into the
        // save data is shown.
        view.gameObject.SetActive(false);
        view.gameObject.SetActive(true);
        Assert.Equal(new object[] { "5", 2 }, new object[] { view.endingCountInputField.text, view.Showings });

        // With the log toggle off, Debug.Log lines are kept out of the log; with it on, they get
        // through.
        view.showLogToggle.isOn = false;
        Debug.Log("hidden line");
        Assert.DoesNotContain("hidden line", TestHost.Log.ToString());
        view.showLogToggle.isOn = true;
        Debug.Log("shown line");
        Assert.Contains("shown line", TestHost.Log.ToString());
    }

    [Fact]
    public void DebugRootButtonsSendTheirCommandsAndCollectionsGetViews()
    {
        TestHost.Boot();
        var names = new[] { "LuaConsole", "SequenceConsole", "Convenience", "DashBoard", "Data", "Dialogue", "LevelSelection" };
        var buttons = new Dictionary<string, Button>();
        var parent = new GameObject("Panels");
        // The buttons and the collections parent are private fields, set by reflection before the
        // view wakes.
        var root = View<DebugUIRootViewBase>("DebugUIRoot", v =>
        {
            foreach (var name in names)
            {
                buttons[name] = Add<Button>(v.gameObject, name);
                Set(v, "_Select" + name + "Button", buttons[name]);
            }
            Set(v, "_CollectionsParent", parent.transform);
        });
        TestHost.Frames(2);
        var model = root.DebugUIRoot;
        var sent = new List<string>();
        void On<T>(IObservable<T> signal, string name) where T : ViewModelCommand
        {
            // Records each command together with whether its Sender is the root view model.
            signal.Subscribe(c => sent.Add(name + (c.Sender == model)));
        }
        On(model.SelectLuaConsole, "LuaConsole");
        On(model.SelectSequenceConsole, "SequenceConsole");
        On(model.SelectConvenience, "Convenience");
        On(model.SelectDashBoard, "DashBoard");
        On(model.SelectData, "Data");
        On(model.SelectDialogue, "Dialogue");
        On(model.SelectLevelSelection, "LevelSelection");
        foreach (var name in names) buttons[name].onClick.Invoke();
        // Each button sends its own command, in button order.
        Assert.Equal(Array.ConvertAll(names, n => n + "True"), sent);

        var panel = new BaseUIViewModel(uFrameKernel.EventAggregator);
        // Adding a view model to Collections creates a BaseUIView for it under the parent, and
        // removing it destroys that view.
        model.Collections.Add(panel);
        var panelView = parent.GetComponentInChildren<ViewBase>();
        Assert.Same(panel, panelView.ViewModelObject);
        Assert.IsType<BaseUIView>(panelView);
        model.Collections.Remove(panel);
        Assert.True(panelView == null);
    }

    static void Set(object view, string field, object value)
    {
        // The field is looked up on DebugUIRootViewBase; a wrong name gives a null FieldInfo, and
        // the call then throws.
        typeof(DebugUIRootViewBase).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, value);
    }
}
