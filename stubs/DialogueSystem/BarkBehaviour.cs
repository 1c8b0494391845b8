// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    /// <summary>Playable behaviour of a bark clip; the listener is the target of the bark.</summary>
    [System.Serializable]
    public class BarkBehaviour : UnityEngine.Playables.PlayableBehaviour
    {
        public UnityEngine.Transform listener;
    }
}
