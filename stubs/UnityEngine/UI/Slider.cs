// Stand-in for UnityEngine.UI (Slider), written from this project's calls.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A slider over 0..1, starting at 0. Setting value clamps it to that range and fires
    /// onValueChanged when it changes.
    /// </summary>
    public class Slider : Selectable
    {
        private float current;

        public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();

        public float value
        {
            get => current;
            set
            {
                var clamped = Mathf.Clamp(value, 0f, 1f);
                if (current == clamped)
                    return;
                current = clamped;
                onValueChanged.Invoke(clamped);
            }
        }
    }
}
