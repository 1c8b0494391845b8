/*
 * Timeline clip asset that builds a BarkBehaviour playable from its template and resolves the
 * exposed listener Transform for each graph.
 */
using UnityEngine.Playables;
using UnityEngine.Timeline;

namespace PixelCrushers.DialogueSystem
{

    [System.Serializable]
    public class BarkClip : PlayableAsset, ITimelineClipAsset
    {
        public ExposedReference<UnityEngine.Transform> listener;

        public BarkBehaviour template = new BarkBehaviour();

        public ClipCaps clipCaps
        {
            get { return ClipCaps.None; }
        }

        public override UnityEngine.Playables.Playable CreatePlayable(UnityEngine.Playables.PlayableGraph graph, UnityEngine.GameObject owner)
        {
            // ScriptPlayable.Create clones the template, so the listener is set on the
            // per-playable copy.
            var playable = UnityEngine.Playables.ScriptPlayable<BarkBehaviour>.Create(graph, template);
            BarkBehaviour clone = playable.GetBehaviour();
            clone.listener = listener.Resolve(graph.GetResolver());
            return playable;
        }
    }
}
