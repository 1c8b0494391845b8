namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the dialogue debug panel. No payload.
    /// </summary>
    public class SelectDialogueCommand : ViewModelCommand
    {

        public SelectDialogueCommand()
        {
        }
    }
}
