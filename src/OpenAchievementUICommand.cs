/*
 * Carries an achievement category name and round-trips it through JSON under the key
 * "AchievementCategory".
 */
using uFrame.Json;
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    public struct OpenAchievementUICommand : IJSonSerializable
    {
        private string _AchievementCategory;

        public string AchievementCategory    
        {
            get { return _AchievementCategory;  }
            set { _AchievementCategory = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("AchievementCategory", new JSONData(AchievementCategory));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // The category is overwritten only when the key is found; a payload without it leaves
            // any earlier value in place.
            if (jsonNode["AchievementCategory"] != null)
            {
                AchievementCategory = jsonNode["AchievementCategory"].AsString;
            }

        }
    }
}
