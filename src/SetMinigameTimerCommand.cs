using uFrame.Json;
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    /// <summary>
    /// Carries a minigame category and a time value for the minigame timer, round-tripped through
    /// JSON under "Category" and "Time".
    /// </summary>
    public struct SetMinigameTimerCommand : IJSonSerializable
    {
        private MinigameCategory _Category;

        private float _Time;
        
        public MinigameCategory Category    
        {
            get { return _Category;  }
            set { _Category = value;  }
        }

        public float Time    
        {
            get { return _Time;  }
            set { _Time = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            // The enum is written as its integer value, so reordering MinigameCategory members
            // changes what stored numbers mean.
            jsonClass.Add("Category", new JSONData((int)Category));

            jsonClass.Add("Time", new JSONData(Time));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Each key is read on its own: a payload with only "Time" updates Time and leaves
            // Category as it was.
            if (jsonNode["Category"] != null)
            {
                Category = (MinigameCategory)jsonNode["Category"].AsInt;
            }

            if (jsonNode["Time"] != null)
            {
                Time = jsonNode["Time"].AsFloat;
            }

        }
    }
}
