// Stand-in for UnityEngine.UI (Button), written from this project's calls.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>A button; a click is onClick.Invoke().</summary>
    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
