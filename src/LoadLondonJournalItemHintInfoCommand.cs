namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Loads the hint info of the London journal items. No payload.
    /// </summary>
    public class LoadLondonJournalItemHintInfoCommand : ViewModelCommand
    {

        public LoadLondonJournalItemHintInfoCommand()
        {
        }
    }
}
