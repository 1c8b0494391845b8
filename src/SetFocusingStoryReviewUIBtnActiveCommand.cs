using uFrame.Json;
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    /// <summary>
    /// Carries one on/off flag for the focusing story review button, stored in JSON under
    /// "IsActive" as a boolean.
    /// </summary>
    public struct SetFocusingStoryReviewUIBtnActiveCommand : IJSonSerializable
    {
        private bool _IsActive;
        
        public bool IsActive    
        {
            get { return _IsActive;  }
            set { _IsActive = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("IsActive", new JSONData(IsActive));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // The flag changes only when the key is present; a missing key keeps IsActive as it
            // was, false by default.
            if (jsonNode["IsActive"] != null)
            {
                IsActive = jsonNode["IsActive"].AsBool;
            }

        }
    }
}
