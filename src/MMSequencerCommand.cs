using PixelCrushers.DialogueSystem.SequencerCommands;
using uFrame.Kernel;

namespace Welravia
{
    /// <summary>
    /// Sequencer command base that can talk to the game through uFrame's event aggregator.
    /// </summary>
    public class MMSequencerCommand : SequencerCommand
    {
        /// <summary>
        /// Generic so the message goes out under its own type and reaches OnEvent of that type.
        /// </summary>
        protected void Publish<TEvent>(TEvent message)
        {
            uFrameKernel.EventAggregator.Publish(message);
        }
    }
}
