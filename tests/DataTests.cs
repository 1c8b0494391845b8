/*
 * Tests message JSON round-trips, game data records, two string helpers, the ParticleLooper
 * component and BarkClip playable creation. The first two work by reflection. Message types come
 * from scanning the assembly that holds SceneTransitionCommand. Record types, and their properties
 * and methods, are looked up by name and driven through them. Tests that touch the engine or the
 * data manager call TestHost.Boot or TestHost.Reset first, so each one starts from fresh state.
 */
using System;
using System.Globalization;
using System.Linq;
using GameDataEditor;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.Playables;
using uFrame.MVVM;
using Welravia;
using Xunit;

public class DataTests
{
    /// <summary>
    /// Returns a recognizable value for each supported property type, for example "s_Header" for a
    /// string property named Header, or the enum value 1. Null means the type is unsupported, and
    /// the round-trip test then leaves that property unset.
    /// </summary>
    static object Sample(Type type, string name)
    {
        if (type == typeof(string)) return "s_" + name;
        if (type == typeof(int)) return 7;
        if (type == typeof(float)) return 2.5f;
        if (type == typeof(bool)) return true;
        if (type.IsEnum) return Enum.ToObject(type, 1);
        return null;
    }

    /// <summary>
    /// Every command and event with Serialize and Deserialize: a filled message read into a new
    /// one gives back each written value; an empty JSON object keeps each value.
    /// </summary>
    [Fact]
    public void MessagesRoundTripThroughJson()
    {
        // Abstract types and interfaces are excluded because Activator.CreateInstance cannot build
        // them.
        var messages = typeof(SceneTransitionCommand).Assembly.GetTypes()
            .Where(t => typeof(IJSonSerializable).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface).ToList();
        foreach (var type in messages)
        {
            var filled = (IJSonSerializable)Activator.CreateInstance(type);
            var written = type.GetProperties().Where(p => p.CanWrite && Sample(p.PropertyType, p.Name) != null).ToList();
            foreach (var p in written) p.SetValue(filled, Sample(p.PropertyType, p.Name));
            var json = filled.Serialize();
            // Keeps only properties that appear as a JSON key, because Serialize may not write
            // every property, and only these are compared after reading back.
            written = written.Where(p => json.Contains("\"" + p.Name + "\":")).ToList();

            var read = (IJSonSerializable)Activator.CreateInstance(type);
            read.Deserialize(json);
            // Comparing the re-serialized text also covers state that is not exposed as a
            // property.
            Assert.Equal(json, read.Serialize());
            foreach (var p in written) Assert.Equal(p.GetValue(filled), p.GetValue(read));

            // Reading an empty object into a filled message must keep every value, so keys that
            // are missing leave properties untouched rather than resetting them.
            read.Deserialize("{}");
            foreach (var p in written) Assert.Equal(p.GetValue(filled), p.GetValue(read));
        }
    }

    /// <summary>
    /// Builds "name=value;name=value" in the given order. The invariant culture prints floats with
    /// a dot, matching InlineData text such as "loopDelayMax=5.5".
    /// </summary>
    static string Fields(object record, string[] names)
    {
        return string.Join(";", names.Select(n => n + "=" + Convert.ToString(record.GetType().GetProperty(n).GetValue(record), CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// A record loads its item from the shipped data; a setter's override wins on reload and
    /// lasts through Save; the record resets to the data and clones.
    /// </summary>
    [Theory]
    [InlineData("GDEGame_BGMData", "BGM_MainMenu", "playPoint=MainMenuScene;soundName=MainMenu")]
    [InlineData("GDEGame_EnvBGMData", "EnvBGM_Rain", "loopDelayMin=2;loopDelayMax=5.5;playPoint=Level_01;soundName=Rain")]
    [InlineData("GDEGame_SoundEffectData", "SE_Click", "soundName=Click")]
    public void GameDataRecordsLoadOverrideResetAndClone(string typeName, string key, string data)
    {
        TestHost.Boot();
        var type = typeof(SceneTransitionCommand).Assembly.GetType("GameDataEditor." + typeName);
        // Each call constructs a new record from its key, so it reflects whatever is currently
        // stored rather than the record under test.
        Func<string, object> load = k => Activator.CreateInstance(type, k);
        // Takes the field names from the expected data, for example "soundName=Click" gives
        // ["soundName"].
        var names = data.Split(';').Select(f => f.Split('=')[0]).ToArray();
        var record = load(key);
        Assert.Equal(data, Fields(record, names));

        foreach (var name in names)
        {
            var property = type.GetProperty(name);
            // Strings become "changed" and numeric properties become 9 converted to their type,
            // which differs from every shipped value listed above.
            property.SetValue(record, property.PropertyType == typeof(string) ? (object)"changed" : Convert.ChangeType(9, property.PropertyType));
        }
        var changed = Fields(record, names);
        Assert.NotEqual(data, changed);
        GDEDataManager.Save();
        // After Save, a freshly loaded record shows the overrides.
        Assert.Equal(changed, Fields(load(key), names));

        foreach (var clone in new[] { "ShallowClone", "DeepClone" })
        {
            // Each clone must get its own new key, and loading that key must show the overridden
            // values.
            var copy = type.GetMethod(clone).Invoke(record, null);
            var copyKey = (string)type.GetProperty("Key").GetValue(copy);
            Assert.NotEqual(key, copyKey);
            Assert.Equal(changed, Fields(load(copyKey), names));
        }
        // Resetting only the first field restores it to the data while the other overrides stay,
        // and the in-memory record must agree with a fresh load.
        type.GetMethod("Reset_" + names[0]).Invoke(record, null);
        Assert.Equal(data.Split(';')[0], Fields(load(key), names).Split(';')[0]);
        Assert.Equal(Fields(record, names), Fields(load(key), names));
        // ResetAll restores every field, both in memory and in what a fresh load returns.
        type.GetMethod("ResetAll").Invoke(record, null);
        Assert.Equal(data, Fields(record, names));
        Assert.Equal(data, Fields(load(key), names));
    }

    [Theory]
    [InlineData("(1.5, 2, -3)")]
    [InlineData("1.5,2,-3")]
    public void TextReadsAsAVector3(string text)
    {
        // Accepts both the parenthesized form and bare comma-separated numbers. The results are
        // compared as formatted text.
        Assert.Equal(new Vector3(1.5f, 2f, -3f).ToString(), text.ToVector3().ToString());
    }

    [Fact]
    public void ContainsMatchesWholeEntriesOnly()
    {
        // Splits on the separators and matches whole entries: "a,,b" holds "b", its empty entry
        // does not match "", and "ab,c" does not hold "a".
        Assert.True("a,,b".Contains(new[] { ',' }, "b"));
        Assert.False("a,,b".Contains(new[] { ',' }, ""));
        Assert.False("ab,c".Contains(new[] { ',' }, "a"));
        // This overload checks the string against each array element with case-sensitive equality,
        // so an empty array never matches.
        Assert.True("b".Contains(new[] { "a", "b" }));
        Assert.False("B".Contains(new[] { "a", "b" }));
        Assert.False("b".Contains(new string[0]));
    }

    [Fact]
    public void ParticleLooperRepeatsWhileItsDelayIsPositiveAndStops()
    {
        TestHost.Boot();
        var go = new GameObject("Sparks");
        var particle = go.AddComponent<ParticleSystem>();
        var looper = go.AddComponent<ParticleLooper>();
        // With a positive delay, a particle system that stops is restarted within the 20 frames.
        looper.loopDelay = 0.5f;
        looper.Play();
        Assert.True(particle.isPlaying);
        particle.Stop();
        TestHost.Frames(20);
        Assert.True(particle.isPlaying);

        // Stopping the looper stops the particle and prevents further restarts.
        looper.Stop();
        Assert.False(particle.isPlaying);
        TestHost.Frames(20);
        Assert.False(particle.isPlaying);

        // A zero delay plays once and does not restart after a stop.
        looper.loopDelay = 0;
        looper.Play();
        particle.Stop();
        TestHost.Frames(20);
        Assert.False(particle.isPlaying);

        var bare = new GameObject("Bare").AddComponent<ParticleLooper>();
        bare.Play();
        bare.Stop();
        // A looper without a ParticleSystem logs the message once for Play and once for Stop,
        // giving two occurrences.
        Assert.Equal(2, TestHost.Log.ToString().Split("no ParticleSystem component").Length - 1);
    }

    /// <summary>
    /// Resolves only the id "Listener", to the stored transform; any other id is reported invalid
    /// and gives null.
    /// </summary>
    class Table : IExposedPropertyTable
    {
        public Transform Listener;
        public UnityEngine.Object GetReferenceValue(string id, out bool idValid)
        {
            idValid = id == "Listener";
            return idValid ? Listener : null;
        }
    }

    [Fact]
    public void BarkClipGivesEachPlayableItsOwnTemplateCopyWithTheGraphsListener()
    {
        // Each CreatePlayable must give a new behaviour, distinct from the template, whose
        // listener is resolved through the graph's table. The template's own listener stays null.
        TestHost.Reset();
        var graph = PlayableGraph.Create();
        var table = new Table { Listener = new GameObject("Listener").transform };
        graph.SetResolver(table);
        var clip = new BarkClip { listener = new ExposedReference<Transform> { exposedName = "Listener" } };
        var first = ((ScriptPlayable<BarkBehaviour>)clip.CreatePlayable(graph, null)).GetBehaviour();
        var second = ((ScriptPlayable<BarkBehaviour>)clip.CreatePlayable(graph, null)).GetBehaviour();
        Assert.NotSame(first, second);
        Assert.NotSame(clip.template, first);
        Assert.Same(table.Listener, first.listener);
        Assert.Same(table.Listener, second.listener);
        Assert.Null(clip.template.listener);
    }
}
