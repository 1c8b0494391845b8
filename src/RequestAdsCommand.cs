using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Request to play a rewarded ad of the given type and report the outcome through one of the two
    /// callbacks. The callbacks are not written to JSON.
    /// </summary>
    public struct RequestAdsCommand : IJSonSerializable
    {
        private System.Action _CallbackOnSuccess;

        private System.Action _CallbackOnFail;

        private AdsType _AdsType;

        public System.Action CallbackOnSuccess
        {
            get { return _CallbackOnSuccess;  }
            set { _CallbackOnSuccess = value;  }
        }

        public System.Action CallbackOnFail
        {
            get { return _CallbackOnFail;  }
            set { _CallbackOnFail = value;  }
        }

        public AdsType AdsType
        {
            get { return _AdsType;  }
            set { _AdsType = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("AdsType", new JSONData((int)AdsType));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            if (jsonNode["AdsType"] != null)
            {
                AdsType = (AdsType)jsonNode["AdsType"].AsInt;
            }

        }
    }
}
