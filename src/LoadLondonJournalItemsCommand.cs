namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Loads the London journal items. No payload.
    /// </summary>
    public class LoadLondonJournalItemsCommand : ViewModelCommand
    {

        public LoadLondonJournalItemsCommand()
        {
        }
    }
}
