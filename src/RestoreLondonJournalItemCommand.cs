namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Restores a London journal item. No payload.
    /// </summary>
    public class RestoreLondonJournalItemCommand : ViewModelCommand
    {

        public RestoreLondonJournalItemCommand()
        {
        }
    }
}
