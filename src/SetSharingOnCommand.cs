/*
 * Round-trips one bool through JSON under the key isSharingOn.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Carries the sharing setting of the options screen.
    /// </summary>
    public struct SetSharingOnCommand : IJSonSerializable
    {
        private bool _isSharingOn;

        public bool isSharingOn
        {
            get { return _isSharingOn;  }
            set { _isSharingOn = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("isSharingOn", new JSONData(isSharingOn));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Without the key the flag keeps its current value, which is false on a new struct; a
            // present key is read with AsBool.
            if (jsonNode["isSharingOn"] != null)
            {
                isSharingOn = jsonNode["isSharingOn"].AsBool;
            }

        }
    }
}
