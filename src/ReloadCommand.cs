namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Reloads a journal (London and quest journals). No payload.
    /// </summary>
    public class ReloadCommand : ViewModelCommand
    {

        public ReloadCommand()
        {
        }
    }
}
