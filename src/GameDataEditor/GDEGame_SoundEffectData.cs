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
    /// Game Data Editor record naming one sound effect. The setter writes through to GDEDataManager
    /// under this item's key.
    /// </summary>
    public class GDEGame_SoundEffectData : IGDEData
    {
#region - Key  -

        private static string soundNameKey = "soundName";

#endregion//Key

#region - Properties -
        
        private string _soundName;
            public string soundName { 
            get 
            { 
                return _soundName;
            }
            set
            {
                // Writes only on a real change, so assigning the same value never touches saved
                // data.
                if (_soundName != value)
                {
                    _soundName = value;
                    GDEDataManager.SetString(_key, soundNameKey, _soundName);
                }
            }
        }
        
        
#endregion//Properties

        /// <summary>
        /// Registers the key under this schema so the manager can find and reset the item later.
        /// </summary>
        public GDEGame_SoundEffectData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            // The schema tag must equal the schema name, because loading uses it to choose this
            // class.
            dict.Add("_gdeSchema", "Game_SoundEffect");
            dict.Merge(true, soundName.ToGDEDict(soundNameKey));
            return dict;
        }
        
        public override void UpdateCustomItems(bool rebuildKeyList) {
            
        }
        
        /// <summary>
        /// Dictionary values are read first, then saved data overrides them. A null dictionary
        /// means only saved data is consulted.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict) 
        {
            this._key = dataKey;
            if (dict == null) {
                LoadFromSavedData(dataKey);
                return;
            }
            
            dict.TryGetString(soundNameKey, out _soundName);
            
            LoadFromSavedData(dataKey);
        }
                
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
            
            // A saved value wins. Otherwise the current field is kept.
            _soundName = GDEDataManager.GetString(_key, soundNameKey, _soundName);
        }
        
        /// <summary>
        /// Returns a copy of this data object. 
        // Note that List<>s and [System.Serializable] types are NOT cloned.
        // In this case, the copy's List<>'s and [System.Serializable] objects 
        /// are the same references as the original item's.
        /// </summary>
        /// <returns>The clone.</returns>
        public GDEGame_SoundEffectData ShallowClone()
        {
            // A GUID key gives the copy independent storage.
            GDEGame_SoundEffectData newClone = new GDEGame_SoundEffectData(System.Guid.NewGuid().ToString());
            
                        // A null name is not persisted, because it equals the new object's
                        // default.
                        newClone.soundName = soundName;
                                    
            return newClone;
        }
        
        /// <summary>
        /// Returns a copy of this data object.
        // Note that this does perform a deep copy on all List<> and 
        /// custom classes (must be marked [System.Serializable]) items.
        /// </summary>
        /// <returns>The clone.</returns>
        public GDEGame_SoundEffectData DeepClone()
        {
            // With only a string field, a shallow copy is already complete.
            GDEGame_SoundEffectData newClone = ShallowClone();
                        
            
            return newClone;
        }
        
        #region - Reset: Properties -
        
        public void Reset_soundName() 
        {
            // The stored value is reset before being read back, so the field takes the schema
            // default.
            GDEDataManager.ResetToDefault(_key, soundNameKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(soundNameKey, out _soundName);
        }
        
        
        /// <summary>
        /// Reset this instance to its defaults (defined in its schema).
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, soundNameKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
        
        #endregion //Reset
        
    }
}
