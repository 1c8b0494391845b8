namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Unlocks a London journal item. No payload member is read in this code.
    /// </summary>
    public class UnlockLondonJournalItemCommand : ViewModelCommand
    {

        public UnlockLondonJournalItemCommand()
        {
        }
    }
}
