// This class has been auto generated.
// You can modify this class, however any edits
// will be overwritten with the next GDE code-gen. 

using UnityEngine;
using GameDataEditor;


using System.Collections.Generic;

using System.Xml.Serialization;
using GameDataEditor.MiniJSON;

namespace GameDataEditor
{
    /// <summary>
    /// Game Data Editor record for the save data (number of endings seen). Each setter writes
    /// through to GDEDataManager under this item's key.
    /// </summary>
    public class GDEGame_SaveDataData : IGDEData
    {
#region - Key  -

        private static string endingCountKey = "endingCount";

#endregion//Key

#region - Properties -
        
        private int _endingCount;
            public int endingCount { 
            get 
            { 
                return _endingCount;
            }
            set
            {
                if (_endingCount != value)
                {
                    _endingCount = value;
                    GDEDataManager.SetInt(_key, endingCountKey, _endingCount);
                }
            }
        }
        
        
#endregion//Properties

        public GDEGame_SaveDataData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_gdeSchema", "Game_SaveData");
            dict.Merge(true, endingCount.ToGDEDict(endingCountKey));
            return dict;
        }
        
        public override void UpdateCustomItems(bool rebuildKeyList) {
            
        }
        
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict) 
        {
            this._key = dataKey;
            if (dict == null) {
                LoadFromSavedData(dataKey);
                return;
            }
            
            dict.TryGetInt(endingCountKey, out _endingCount);
            
            LoadFromSavedData(dataKey);
        }
                
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
            
            _endingCount = GDEDataManager.GetInt(_key, endingCountKey, _endingCount);
        }
        
    }
}
