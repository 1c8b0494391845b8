// Stand-in for UnityEngine (ParticleSystem), written from this project's calls.

namespace UnityEngine
{
    /// <summary>A particle emitter reduced to its playing state (nothing is drawn).</summary>
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}
