/*
 * Holds one store product key and writes it to, and reads it from, a JSON object under the key
 * StoreProductGDEKey.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Request to open the package popup whose store product GDE key matches.
    /// </summary>
    public struct OpenPackagePopupUICommand : IJSonSerializable
    {
        private string _StoreProductGDEKey;

        public string StoreProductGDEKey
        {
            get { return _StoreProductGDEKey;  }
            set { _StoreProductGDEKey = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("StoreProductGDEKey", new JSONData(StoreProductGDEKey));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // The key is set only when the text contains it; otherwise the current value stays.
            if (jsonNode["StoreProductGDEKey"] != null)
            {
                StoreProductGDEKey = jsonNode["StoreProductGDEKey"].AsString;
            }

        }
    }
}
