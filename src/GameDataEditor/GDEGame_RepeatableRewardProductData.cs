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
    /// Game Data Editor record for one repeatable reward (silver crowns granted per ad watched).
    /// Each setter writes through to GDEDataManager under this item's key.
    /// </summary>
    public class GDEGame_RepeatableRewardProductData : IGDEData
    {
#region - Key  -

        private static string rewardSilverCrownKey = "rewardSilverCrown";

#endregion//Key

#region - Properties -
        
        private int _rewardSilverCrown;
            public int rewardSilverCrown { 
            get 
            { 
                return _rewardSilverCrown;
            }
            set
            {
                if (_rewardSilverCrown != value)
                {
                    _rewardSilverCrown = value;
                    GDEDataManager.SetInt(_key, rewardSilverCrownKey, _rewardSilverCrown);
                }
            }
        }
        
        
#endregion//Properties

        public GDEGame_RepeatableRewardProductData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_gdeSchema", "Game_RepeatableRewardProduct");
            dict.Merge(true, rewardSilverCrown.ToGDEDict(rewardSilverCrownKey));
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
            
            dict.TryGetInt(rewardSilverCrownKey, out _rewardSilverCrown);
            
            LoadFromSavedData(dataKey);
        }
                
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
            
            _rewardSilverCrown = GDEDataManager.GetInt(_key, rewardSilverCrownKey, _rewardSilverCrown);
        }
        
    }
}
