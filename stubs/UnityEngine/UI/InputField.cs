// Stand-in for UnityEngine.UI (InputField), written from this project's calls.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A text field. Setting text from code does not end an edit; the end of a user's edit is
    /// onEndEdit.Invoke(text).
    /// </summary>
    public class InputField : Selectable
    {
        public string text { get; set; } = "";

        public UnityEvent<string> onEndEdit { get; } = new UnityEvent<string>();
    }
}
