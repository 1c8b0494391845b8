/*
 * Wraps one text message for the event bus and round-trips it through JSON under the single key
 * "Message".
 */
using uFrame.Json;
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    public struct MinigameMessageCommand : IJSonSerializable
    {
        private string _Message;
        
        public string Message    
        {
            get { return _Message;  }
            set { _Message = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("Message", new JSONData(Message));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Only a key the parser reports as present overwrites Message; with the key absent,
            // the struct keeps its current value.
            if (jsonNode["Message"] != null)
            {
                Message = jsonNode["Message"].AsString;
            }

        }
    }
}
