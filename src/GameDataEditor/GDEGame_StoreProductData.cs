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
    /// Game Data Editor record for one store product: the product charged and the product whose
    /// price is shown as the undiscounted one. Each setter writes through to GDEDataManager.
    /// </summary>
    public class GDEGame_StoreProductData : IGDEData
    {
#region - Key  -

        /// <summary>
        /// These names are the field keys inside the item; the setters, SaveToDict and both load
        /// methods all use them, so changing one changes which stored field is read and written.
        /// </summary>
        private static string storeProductIDKey = "storeProductID";
        private static string originStoreProductIDKey = "originStoreProductID";

#endregion//Key

#region - Properties -
        
        /// <summary>
        /// The load methods fill this field directly instead of through the setter, so loading
        /// never writes back to GDEDataManager.
        /// </summary>
        private string _storeProductID;
            public string storeProductID { 
            get 
            { 
                return _storeProductID;
            }
            set
            {
                // Equal text, null to null included, skips the write, so only a real change
                // reaches GDEDataManager.
                if (_storeProductID != value)
                {
                    _storeProductID = value;
                    GDEDataManager.SetString(_key, storeProductIDKey, _storeProductID);
                }
            }
        }
        private string _originStoreProductID;
            public string originStoreProductID { 
            get 
            { 
                return _originStoreProductID;
            }
            set
            {
                if (_originStoreProductID != value)
                {
                    _originStoreProductID = value;
                    GDEDataManager.SetString(_key, originStoreProductIDKey, _originStoreProductID);
                }
            }
        }
        
        
#endregion//Properties

        /// <summary>
        /// Making the object registers it under its schema name; no other member here calls
        /// RegisterItem.
        /// </summary>
        public GDEGame_StoreProductData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        /// <summary>
        /// A fresh dictionary each call: the schema tag comes first, then both fields under their
        /// keys.
        /// </summary>
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_gdeSchema", "Game_StoreProduct");
            dict.Merge(true, storeProductID.ToGDEDict(storeProductIDKey));
            dict.Merge(true, originStoreProductID.ToGDEDict(originStoreProductIDKey));
            return dict;
        }
        
        public override void UpdateCustomItems(bool rebuildKeyList) {
            
        }
        
        /// <summary>
        /// Dictionary values are read first and then handed to LoadFromSavedData as fallbacks, so a
        /// value saved under this key wins; for example a dictionary value "a" and a saved value
        /// "b" leave "b".
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict) 
        {
            this._key = dataKey;
            // With no dictionary the fields keep what they held, null on a new object, unless
            // saved data has a value.
            if (dict == null) {
                LoadFromSavedData(dataKey);
                return;
            }
            
            dict.TryGetString(storeProductIDKey, out _storeProductID);
            dict.TryGetString(originStoreProductIDKey, out _originStoreProductID);
            
            LoadFromSavedData(dataKey);
        }
                
        /// <summary>
        /// The current field values are the fallbacks, so calling this alone keeps them wherever
        /// nothing is saved for this key.
        /// </summary>
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
            
            _storeProductID = GDEDataManager.GetString(_key, storeProductIDKey, _storeProductID);
            _originStoreProductID = GDEDataManager.GetString(_key, originStoreProductIDKey, _originStoreProductID);
        }
        
    }
}
