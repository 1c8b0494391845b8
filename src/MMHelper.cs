using System;
using System.Collections;
using UnityEngine;
using IsoTools;

namespace Welravia
{
    /// <summary>
    /// Coroutine helpers that need a MonoBehaviour to run on.
    /// </summary>
    public class MMHelper : AutoSingletonManager<MMHelper>
    {
        /// <summary>
        /// Asks the device for a network after one frame, then runs onConnected when it has one,
        /// otherwise onFailed (which may be null).
        /// </summary>
        public IEnumerator ValidateInternetConnect(Action onConnected, Action onFailed = null)
        {
            yield return null;

            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                onConnected();
            }
            else
            {
                Debug.LogWarning("No internet connection");
                onFailed?.Invoke();
            }
        }

        /// <summary>
        /// Puts the level object (type, name) at the level object (posType, posName) and shows it.
        /// The callers do not show what the last two arguments mean; here, unless isImmediate, the
        /// coroutine ends only after the appearance has taken duration seconds.
        /// </summary>
        public IEnumerator Appear(ObjectType type, string name, ObjectType posType, string posName, bool isImmediate, float duration)
        {
            var target = MMTools.GetObject(type, name);
            var position = MMTools.GetObject(posType, posName);

            target.GetComponent<IsoObject>().Position = position.GetComponent<IsoObject>().Position;
            target.SetActive(true);

            if (!isImmediate)
            {
                yield return new WaitForSeconds(duration);
            }
        }
    }
}
