// Stand-in for UnityEngine.Playables and UnityEngine.Timeline, written from this project's calls
// (src/PixelCrushers/DialogueSystem/BarkClip.cs).
using System;

namespace UnityEngine
{
    /// <summary>Looks up scene objects by name for exposed references (the playing director's role).</summary>
    public interface IExposedPropertyTable
    {
        Object GetReferenceValue(string id, out bool idValid);
    }
}

namespace UnityEngine.Playables
{
    /// <summary>An asset that makes playables for a graph.</summary>
    public abstract class PlayableAsset : Object
    {
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    /// <summary>Per-playable state and logic; each playable gets its own copy of a template.</summary>
    public abstract class PlayableBehaviour : ICloneable
    {
        public virtual object Clone() => MemberwiseClone();
    }

    /// <summary>The graph playables run in; carries the resolver for exposed references.</summary>
    public struct PlayableGraph
    {
        private IExposedPropertyTable resolver;

        public static PlayableGraph Create() => new PlayableGraph();

        public void SetResolver(IExposedPropertyTable value) => resolver = value;

        public IExposedPropertyTable GetResolver() => resolver;
    }

    /// <summary>A playable of any kind; holds the behaviour it runs.</summary>
    public struct Playable
    {
        internal readonly PlayableBehaviour behaviour;

        internal Playable(PlayableBehaviour behaviour)
        {
            this.behaviour = behaviour;
        }
    }

    /// <summary>A playable running a behaviour of type T.</summary>
    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        private readonly T behaviour;

        private ScriptPlayable(T behaviour)
        {
            this.behaviour = behaviour;
        }

        /// <summary>Makes a playable whose behaviour is a copy of template (a new T when template is null).</summary>
        public static ScriptPlayable<T> Create(PlayableGraph graph, T template) =>
            new ScriptPlayable<T>(template == null ? new T() : (T)template.Clone());

        public T GetBehaviour() => behaviour;

        public static implicit operator Playable(ScriptPlayable<T> playable) => new Playable(playable.behaviour);

        /// <summary>Back from a plain playable; throws when its behaviour is not a T.</summary>
        public static explicit operator ScriptPlayable<T>(Playable playable)
        {
            if (!(playable.behaviour is T behaviour))
                throw new InvalidCastException("The playable does not run a " + typeof(T).Name + ".");
            return new ScriptPlayable<T>(behaviour);
        }
    }

    /// <summary>
    /// A reference from an asset to a scene object, stored by name and resolved against the
    /// playing graph's table; defaultValue when the table does not know the name.
    /// </summary>
    [Serializable]
    public struct ExposedReference<T> where T : Object
    {
        public string exposedName;
        public Object defaultValue;

        public T Resolve(IExposedPropertyTable resolver)
        {
            if (resolver != null)
            {
                var value = resolver.GetReferenceValue(exposedName, out bool idValid);
                if (idValid)
                    return value as T;
            }
            return defaultValue as T;
        }
    }
}

namespace UnityEngine.Timeline
{
    /// <summary>What a timeline clip supports (blending, looping, ...).</summary>
    [Flags]
    public enum ClipCaps
    {
        None = 0,
    }

    public interface ITimelineClipAsset
    {
        ClipCaps clipCaps { get; }
    }
}
