namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Resets the London journal items. No payload.
    /// </summary>
    public class ResetLondonJournalItemsCommand : ViewModelCommand
    {

        public ResetLondonJournalItemsCommand()
        {
        }
    }
}
