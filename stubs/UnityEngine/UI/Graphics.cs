// Stand-in for UnityEngine.UI (Image, Text), written from this project's calls.

namespace UnityEngine.UI
{
    /// <summary>A picture on the screen (nothing is drawn here).</summary>
    public class Image : MonoBehaviour
    {
    }

    /// <summary>A text label; keeps the text it is given.</summary>
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
