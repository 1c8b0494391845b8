using uFrame.Json;
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    /// <summary>
    /// Bundles the settings for starting a minigame: a goal, category, timer, minigame number and
    /// password, each round-tripped through JSON under a key of the same name. Serialize writes all
    /// five keys, and Deserialize overwrites only the properties whose keys are present.
    /// </summary>
    public struct StartMinigameCommand : IJSonSerializable
    {
        private int _Goal;

        private MinigameCategory _MinigameCategory;

        private float _Timer;

        private int _MinigameNumber;

        private string _Password;
        
        public int Goal    
        {
            get { return _Goal;  }
            set { _Goal = value;  }
        }

        public MinigameCategory MinigameCategory    
        {
            get { return _MinigameCategory;  }
            set { _MinigameCategory = value;  }
        }

        public float Timer    
        {
            get { return _Timer;  }
            set { _Timer = value;  }
        }

        public int MinigameNumber    
        {
            get { return _MinigameNumber;  }
            set { _MinigameNumber = value;  }
        }

        public string Password    
        {
            get { return _Password;  }
            set { _Password = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("Goal", new JSONData(Goal));

            // The category is stored as its underlying integer, so the numeric values of
            // MinigameCategory must stay stable for stored JSON to read back the same.
            jsonClass.Add("MinigameCategory", new JSONData((int)MinigameCategory));

            jsonClass.Add("Timer", new JSONData(Timer));

            jsonClass.Add("MinigameNumber", new JSONData(MinigameNumber));

            // The password goes into the JSON as a plain string value, unchanged.
            jsonClass.Add("Password", new JSONData(Password));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Keys are checked one by one, so a partial payload such as one with only "Timer"
            // changes just that property and keeps all others.
            if (jsonNode["Goal"] != null)
            {
                Goal = jsonNode["Goal"].AsInt;
            }

            if (jsonNode["MinigameCategory"] != null)
            {
                // Any integer is cast to the enum without a range check, so an unknown number
                // yields a category value with no named member.
                MinigameCategory = (MinigameCategory)jsonNode["MinigameCategory"].AsInt;
            }

            if (jsonNode["Timer"] != null)
            {
                Timer = jsonNode["Timer"].AsFloat;
            }

            if (jsonNode["MinigameNumber"] != null)
            {
                MinigameNumber = jsonNode["MinigameNumber"].AsInt;
            }

            if (jsonNode["Password"] != null)
            {
                Password = jsonNode["Password"].AsString;
            }

        }
    }
}
