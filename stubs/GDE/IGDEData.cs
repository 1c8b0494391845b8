// Stand-in for the Game Data Editor runtime, written from this project's calls.
namespace GameDataEditor
{
    using System.Collections.Generic;

    /// <summary>
    /// Base of the generated data classes. The constructor loads the item: its dictionary from the
    /// data file (null for an unknown key), then the saved overrides.
    /// </summary>
    public abstract class IGDEData
    {
        protected string _key;

        public string Key { get { return _key; } }

        protected IGDEData(string key)
        {
            _key = key;
            Dictionary<string, object> dict;
            GDEDataManager.Get(key, out dict);
            LoadFromDict(key, dict);
        }

        public abstract Dictionary<string, object> SaveToDict();

        public abstract void UpdateCustomItems(bool rebuildKeyList);

        public abstract void LoadFromDict(string dataKey, Dictionary<string, object> dict);

        public abstract void LoadFromSavedData(string dataKey);
    }
}
