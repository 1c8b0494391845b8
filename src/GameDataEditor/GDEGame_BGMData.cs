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
    /// Game Data Editor record for one background music entry. Each setter writes through to
    /// GDEDataManager under this item's key.
    /// </summary>
    public class GDEGame_BGMData : IGDEData
    {
#region - Key  -

        private static string playPointKey = "playPoint";
        private static string soundNameKey = "soundName";

#endregion//Key

#region - Properties -
        
        private string _playPoint;
            public string playPoint { 
            get 
            { 
                return _playPoint;
            }
            set
            {
                // Writes only on a real change, so assigning the same value never touches saved
                // data.
                if (_playPoint != value)
                {
                    _playPoint = value;
                    GDEDataManager.SetString(_key, playPointKey, _playPoint);
                }
            }
        }
        private string _soundName;
            public string soundName { 
            get 
            { 
                return _soundName;
            }
            set
            {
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
        public GDEGame_BGMData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            // The schema tag must equal the schema name, because loading uses it to choose this
            // class.
            dict.Add("_gdeSchema", "Game_BGM");
            dict.Merge(true, playPoint.ToGDEDict(playPointKey));
            dict.Merge(true, soundName.ToGDEDict(soundNameKey));
            return dict;
        }
        
        public override void UpdateCustomItems(bool rebuildKeyList) {
            
        }
        
        /// <summary>
        /// The dictionary supplies base values first, then saved data overrides them. With a null
        /// dictionary, the current field values act as the defaults for saved data.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict) 
        {
            this._key = dataKey;
            if (dict == null) {
                LoadFromSavedData(dataKey);
                return;
            }
            
            // A missing key leaves the field as it was, so the saved-data lookup falls back to it.
            dict.TryGetString(playPointKey, out _playPoint);
            dict.TryGetString(soundNameKey, out _soundName);
            
            LoadFromSavedData(dataKey);
        }
                
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
            
            // Saved values win. The value passed in is returned only when nothing is saved for
            // this key.
            _playPoint = GDEDataManager.GetString(_key, playPointKey, _playPoint);
            _soundName = GDEDataManager.GetString(_key, soundNameKey, _soundName);
        }
        
        /// <summary>
        /// Returns a copy of this data object. 
        // Note that List<>s and [System.Serializable] types are NOT cloned.
        // In this case, the copy's List<>'s and [System.Serializable] objects 
        /// are the same references as the original item's.
        /// </summary>
        /// <returns>The clone.</returns>
        public GDEGame_BGMData ShallowClone()
        {
            // A fresh GUID gives the copy its own storage key, so edits to the clone never reach
            // the original.
            GDEGame_BGMData newClone = new GDEGame_BGMData(System.Guid.NewGuid().ToString());
            
                        // Goes through the setters, so values are persisted under the new key. A
                        // null field equals the new object's default and is not written.
                        newClone.playPoint = playPoint;
                        newClone.soundName = soundName;
                                    
            return newClone;
        }
        
        /// <summary>
        /// Returns a copy of this data object.
        // Note that this does perform a deep copy on all List<> and 
        /// custom classes (must be marked [System.Serializable]) items.
        /// </summary>
        /// <returns>The clone.</returns>
        public GDEGame_BGMData DeepClone()
        {
            // No list or custom fields exist here, so the deep copy is the same as the shallow
            // one.
            GDEGame_BGMData newClone = ShallowClone();
                        
            
            return newClone;
        }
        
        #region - Reset: Properties -
        
        public void Reset_playPoint() 
        {
            // The stored value must be reset before it is read back, or the field would keep the
            // old value.
            GDEDataManager.ResetToDefault(_key, playPointKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(playPointKey, out _playPoint);
        }
        
        public void Reset_soundName() 
        {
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
            GDEDataManager.ResetToDefault(_key, playPointKey);
            GDEDataManager.ResetToDefault(_key, soundNameKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            // Reloads every field at once after all keys are reset, so the fields and stored data
            // end up matching.
            LoadFromDict(_key, dict);
        }
        
        #endregion //Reset
        
    }
}
