/*
 * Carries a hidden quest's main name and its phase, and converts both to and from a JSON object
 * with the keys IAPQuestEventMainName and State. The phase is written as its integer value.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Tells that a hidden (IAP) quest event started, ended or was canceled.
    /// </summary>
    public struct IAPQuestEventEvent : IJSonSerializable
    {
        private string _IAPQuestEventMainName;

        private IAPQuestEventState _State;

        public string IAPQuestEventMainName
        {
            get { return _IAPQuestEventMainName;  }
            set { _IAPQuestEventMainName = value;  }
        }

        public IAPQuestEventState State
        {
            get { return _State;  }
            set { _State = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("IAPQuestEventMainName", new JSONData(IAPQuestEventMainName));

            // The phase is written as its position in IAPQuestEventState, so End is written as 2.
            // Reordering the enum changes what saved numbers mean.
            jsonClass.Add("State", new JSONData((int)State));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Each field is set only when its key is present, so a missing key leaves the current
            // value as it is.
            if (jsonNode["IAPQuestEventMainName"] != null)
            {
                IAPQuestEventMainName = jsonNode["IAPQuestEventMainName"].AsString;
            }

            if (jsonNode["State"] != null)
            {
                State = (IAPQuestEventState)jsonNode["State"].AsInt;
            }

        }
    }
}
