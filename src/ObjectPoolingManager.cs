using System.Collections.Generic;
using UnityEngine;

namespace Welravia
{
    /// <summary>
    /// Named pools of GameObjects made from a prefab ahead of use. Pooled objects wait inactive
    /// under the manager, which lives across scene loads.
    /// </summary>
    public class ObjectPoolingManager : AutoSingletonManager<ObjectPoolingManager>
    {
        private readonly Dictionary<string, List<GameObject>> _pools = new Dictionary<string, List<GameObject>>();

        /// <summary>
        /// Makes initialCount inactive copies of the prefab under poolName; no more than maxCount are
        /// made. A name already in use keeps its first pool. The last argument's
        /// meaning is not shown by the callers (both pass false); it is not used.
        /// </summary>
        public void CreatePool(string poolName, GameObject prefab, int initialCount, int maxCount, bool flag)
        {
            if (_pools.ContainsKey(poolName))
            {
                return;
            }

            var pool = new List<GameObject>();
            for (int i = 0; i < initialCount && i < maxCount; i++)
            {
                var go = Instantiate(prefab);
                go.SetActive(false);
                go.transform.SetParent(transform);
                pool.Add(go);
            }

            _pools.Add(poolName, pool);
            Debug.LogFormat("Pool created. name : {0}, count : {1}", poolName, pool.Count);
        }
    }
}
