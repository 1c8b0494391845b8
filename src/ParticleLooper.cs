/*
 * Replays the sibling ParticleSystem every loopDelay seconds from a coroutine until Stop halts
 * both the system and the loop. Play restarts the loop rather than stacking a second one.
 */
using System.Collections;
using UnityEngine;

public class ParticleLooper : MonoBehaviour
{
    /// <summary>
    /// Seconds between replays; zero or less plays once without repeating.
    /// </summary>
    public float loopDelay;

    ParticleSystem _particle;
    Coroutine loopCoroutine;

    // Use this for initialization
    void Awake ()
    {
        _particle = GetComponent<ParticleSystem>();
    }

    public void Play()
    {
        if (_particle != null)
        {
            if (loopCoroutine != null)
            {
                StopCoroutine(loopCoroutine);
            }
            loopCoroutine = StartCoroutine(Loop());
        }
        else
        {
            Debug.LogError("no ParticleSystem component");
        }
    }

    IEnumerator Loop()
    {
        _particle.Play();
        // Rechecked each pass, so setting loopDelay to zero mid-wait still allows one more replay
        // before exiting.
        while (loopDelay > 0)
        {
            yield return new WaitForSeconds(loopDelay);
            _particle.Play();
        }
    }

    public void Stop()
    {
        if (_particle != null)
        {
            _particle.Stop();
            if (loopCoroutine != null)
            {
                StopCoroutine(loopCoroutine);
            }
            loopCoroutine = null;
        }
        else
        {
            Debug.LogError("no ParticleSystem component");
        }
    }
}
