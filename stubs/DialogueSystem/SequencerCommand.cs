// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem.SequencerCommands
{
    using UnityEngine;

    /// <summary>
    /// A sequencer command "Name(params)" runs as a component SequencerCommandName on a GameObject.
    /// The host adds the component and hands it its parameters with <see cref="Initialize"/>
    /// before its first frame; the command's own Start does the work and Stop ends it.
    /// </summary>
    public class SequencerCommand : MonoBehaviour
    {
        string[] parameters = new string[0];

        public string[] Parameters { get { return parameters; } }

        public void Initialize(params string[] parameters)
        {
            this.parameters = parameters ?? new string[0];
        }

        /// <summary>The parameter at index, or null when there is none.</summary>
        public string GetParameter(int index)
        {
            return index >= 0 && index < parameters.Length ? parameters[index] : null;
        }

        /// <summary>Ends the command: the component is removed.</summary>
        protected void Stop()
        {
            Destroy(this);
        }
    }
}
