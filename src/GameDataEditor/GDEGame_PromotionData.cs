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
    /// Game Data Editor record for one promotion. The code reads none of its fields.
    /// </summary>
    public class GDEGame_PromotionData : IGDEData
    {
        public GDEGame_PromotionData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_gdeSchema", "Game_Promotion");
            return dict;
        }
        
        public override void UpdateCustomItems(bool rebuildKeyList) {
            
        }
        
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict) 
        {
            this._key = dataKey;
            LoadFromSavedData(dataKey);
        }
                
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
        }
        
    }
}
