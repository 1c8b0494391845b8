using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Request to show a canned popup of the given type. The type is sent as its enum integer.
    /// </summary>
    public struct ShowPredefinedPopupCommand : IJSonSerializable
    {
        private PredefinedPopupType _PredefinedPopupType;

        public PredefinedPopupType PredefinedPopupType
        {
            get { return _PredefinedPopupType;  }
            set { _PredefinedPopupType = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("PredefinedPopupType", new JSONData((int)PredefinedPopupType));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            if (jsonNode["PredefinedPopupType"] != null)
            {
                PredefinedPopupType = (PredefinedPopupType)jsonNode["PredefinedPopupType"].AsInt;
            }

        }
    }
}
