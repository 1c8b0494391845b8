/*
 * Carries the main name of the quest whose journal should open, round-tripped through JSON under
 * the key "QuestMainName".
 */
using uFrame.Json;
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    public struct OpenQuestJournalCommand : IJSonSerializable
    {
        private string _QuestMainName;
        
        public string QuestMainName    
        {
            get { return _QuestMainName;  }
            set { _QuestMainName = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("QuestMainName", new JSONData(QuestMainName));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Only a present "QuestMainName" key replaces the name; otherwise Deserialize leaves
            // the current value unchanged.
            if (jsonNode["QuestMainName"] != null)
            {
                QuestMainName = jsonNode["QuestMainName"].AsString;
            }

        }
    }
}
