namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the sequence console debug panel. No payload.
    /// </summary>
    public class SelectSequenceConsoleCommand : ViewModelCommand
    {

        public SelectSequenceConsoleCommand()
        {
        }
    }
}
