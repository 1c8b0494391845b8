using UnityEngine;

namespace Welravia
{
    /// <summary>
    /// Singleton base for managers that need a MonoBehaviour. The first access to Instance uses
    /// the one already in the scene, or makes a GameObject named after T that hosts it and keeps
    /// it across scene loads.
    /// </summary>
    public class AutoSingletonManager<T> : MonoBehaviour where T : AutoSingletonManager<T>
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<T>();
                }

                if (_instance == null)
                {
                    var go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<T>();
                }

                return _instance;
            }
        }
    }
}
