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
    /// Holds one Game_EnvBGM record: two float loop-delay bounds and two strings. Each field is
    /// mirrored into GDEDataManager under the record's _key whenever a setter changes it.
    /// </summary>
    public class GDEGame_EnvBGMData : IGDEData
    {
#region - Key  -

        /// <summary>
        /// These names serve both as dictionary keys in SaveToDict and LoadFromDict and as
        /// per-field keys in GDEDataManager. Renaming one stops existing data under the old name
        /// from loading.
        /// </summary>
        private static string loopDelayMinKey = "loopDelayMin";
        private static string loopDelayMaxKey = "loopDelayMax";
        private static string playPointKey = "playPoint";
        private static string soundNameKey = "soundName";

#endregion//Key

#region - Properties -
        
        private float _loopDelayMin;
            public float loopDelayMin { 
            get 
            { 
                return _loopDelayMin;
            }
            set
            {
                // The setter writes through only on change, so assigning the same value skips the
                // GDEDataManager call. Floats are compared exactly, so any tiny difference counts
                // as a change.
                if (_loopDelayMin != value)
                {
                    _loopDelayMin = value;
                    GDEDataManager.SetFloat(_key, loopDelayMinKey, _loopDelayMin);
                }
            }
        }
        private float _loopDelayMax;
            public float loopDelayMax { 
            get 
            { 
                return _loopDelayMax;
            }
            set
            {
                if (_loopDelayMax != value)
                {
                    _loopDelayMax = value;
                    GDEDataManager.SetFloat(_key, loopDelayMaxKey, _loopDelayMax);
                }
            }
        }
        private string _playPoint;
            public string playPoint { 
            get 
            { 
                return _playPoint;
            }
            set
            {
                // Strings compare by value, so assigning an equal string does not persist
                // anything. Assigning null after a non-null value does persist.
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
        /// Every instance, clones included, registers its key under this schema's name with
        /// GDEDataManager as it is constructed.
        /// </summary>
        public GDEGame_EnvBGMData(string key) : base(key)
        {
            GDEDataManager.RegisterItem(this.SchemaName(), key);
        }
        
        /// <summary>
        /// Builds the dictionary form: a "_gdeSchema" entry naming the schema, plus one entry per
        /// field produced by ToGDEDict under that field's key.
        /// </summary>
        public override Dictionary<string, object> SaveToDict()
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_gdeSchema", "Game_EnvBGM");
            dict.Merge(true, loopDelayMin.ToGDEDict(loopDelayMinKey));
            dict.Merge(true, loopDelayMax.ToGDEDict(loopDelayMaxKey));
            dict.Merge(true, playPoint.ToGDEDict(playPointKey));
            dict.Merge(true, soundName.ToGDEDict(soundNameKey));
            return dict;
        }
        
        /// <summary>
        /// Has no body. All four fields are floats or strings, so there are no nested items to
        /// update.
        /// </summary>
        public override void UpdateCustomItems(bool rebuildKeyList) {
            
        }
        
        /// <summary>
        /// Loads in two layers: values from dict first, then LoadFromSavedData, so any value saved
        /// in GDEDataManager for this key overrides them. A null dict skips the first layer.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict) 
        {
            this._key = dataKey;
            if (dict == null) {
                LoadFromSavedData(dataKey);
                return;
            }
            
            dict.TryGetFloat(loopDelayMinKey, out _loopDelayMin);
            dict.TryGetFloat(loopDelayMaxKey, out _loopDelayMax);
            dict.TryGetString(playPointKey, out _playPoint);
            dict.TryGetString(soundNameKey, out _soundName);
            
            LoadFromSavedData(dataKey);
        }
                
        /// <summary>
        /// Each getter receives the current field value as its default. A field with no saved value
        /// therefore keeps what LoadFromDict just read.
        /// </summary>
        public override void LoadFromSavedData(string dataKey) 
        {
            this._key = dataKey;
            
            _loopDelayMin = GDEDataManager.GetFloat(_key, loopDelayMinKey, _loopDelayMin);
            _loopDelayMax = GDEDataManager.GetFloat(_key, loopDelayMaxKey, _loopDelayMax);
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
        public GDEGame_EnvBGMData ShallowClone()
        {
            // The clone gets a fresh GUID key and so becomes a separate registered record. Each
            // assignment below goes through the setter and is saved under the new key when it
            // differs from the clone's initial value.
            GDEGame_EnvBGMData newClone = new GDEGame_EnvBGMData(System.Guid.NewGuid().ToString());
            
                        newClone.loopDelayMin = loopDelayMin;
                        newClone.loopDelayMax = loopDelayMax;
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
        public GDEGame_EnvBGMData DeepClone()
        {
            // Every field is a float or a string, so the shallow copy already duplicates all of
            // this record's data.
            GDEGame_EnvBGMData newClone = ShallowClone();
                        
            
            return newClone;
        }
        
        #region - Reset: Properties -
        
        /// <summary>
        /// Restores this one field's default in GDEDataManager, then reads the record's dictionary
        /// back and refreshes only _loopDelayMin from it.
        /// </summary>
        public void Reset_loopDelayMin() 
        {
            GDEDataManager.ResetToDefault(_key, loopDelayMinKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(loopDelayMinKey, out _loopDelayMin);
        }
        
        public void Reset_loopDelayMax() 
        {
            GDEDataManager.ResetToDefault(_key, loopDelayMaxKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(loopDelayMaxKey, out _loopDelayMax);
        }
        
        public void Reset_playPoint() 
        {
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
            // Resets every field's stored value first, then reloads through LoadFromDict. The
            // fields thus pick up both the record dictionary and any remaining saved data.
            GDEDataManager.ResetToDefault(_key, playPointKey);
            GDEDataManager.ResetToDefault(_key, soundNameKey);
            GDEDataManager.ResetToDefault(_key, loopDelayMinKey);
            GDEDataManager.ResetToDefault(_key, loopDelayMaxKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
        
        #endregion //Reset
        
    }
}
