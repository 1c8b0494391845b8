// Stand-in for UnityEngine.Audio (AudioMixer), written from this project's calls.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    /// <summary>
    /// A mixer asset reduced to its exposed parameters. The host names them when it makes the
    /// mixer; each starts at 0 (dB). Parameters it does not name cannot be set or read.
    /// </summary>
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

        public AudioMixer(params string[] exposedParameters)
        {
            foreach (var parameter in exposedParameters)
                exposed[parameter] = 0f;
        }

        /// <summary>Sets an exposed parameter; false when the mixer exposes no parameter of that name.</summary>
        public bool SetFloat(string name, float value)
        {
            if (!exposed.ContainsKey(name))
                return false;
            exposed[name] = value;
            return true;
        }

        /// <summary>Reads an exposed parameter; false when the mixer exposes no parameter of that name.</summary>
        public bool GetFloat(string name, out float value) => exposed.TryGetValue(name, out value);
    }
}
