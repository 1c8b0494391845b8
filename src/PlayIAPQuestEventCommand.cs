/*
 * Carries one string to the handler and round-trips it through JSON under a key spelled the same
 * as the property.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Request to play the hidden (IAP) quest event with the given main name.
    /// </summary>
    public struct PlayIAPQuestEventCommand : IJSonSerializable
    {
        private string _IAPQuestEventMainName;

        public string IAPQuestEventMainName
        {
            get { return _IAPQuestEventMainName;  }
            set { _IAPQuestEventMainName = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("IAPQuestEventMainName", new JSONData(IAPQuestEventMainName));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // A missing key leaves the current name unchanged, so deserializing into a new struct
            // keeps it null.
            if (jsonNode["IAPQuestEventMainName"] != null)
            {
                IAPQuestEventMainName = jsonNode["IAPQuestEventMainName"].AsString;
            }

        }
    }
}
