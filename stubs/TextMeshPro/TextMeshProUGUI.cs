// Stand-in for TextMesh Pro (TMPro), written from this project's calls.
using UnityEngine;

namespace TMPro
{
    /// <summary>A text label on a canvas; keeps the text it is given.</summary>
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
