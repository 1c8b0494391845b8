// Stand-in for UnityEngine.UI (Toggle), written from this project's calls.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>An on/off switch, on by default. Setting isOn to a different value fires onValueChanged.</summary>
    public class Toggle : Selectable
    {
        private bool isOnValue = true;

        public UnityEvent<bool> onValueChanged { get; } = new UnityEvent<bool>();

        public bool isOn
        {
            get => isOnValue;
            set
            {
                if (isOnValue == value)
                    return;
                isOnValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
