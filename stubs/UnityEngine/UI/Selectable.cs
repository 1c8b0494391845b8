// Stand-in for UnityEngine.UI (Selectable), written from this project's calls.

namespace UnityEngine.UI
{
    /// <summary>Base of the controls a user can operate; interactable is on by default.</summary>
    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }
}
