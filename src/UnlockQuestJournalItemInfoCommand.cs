namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Unlocks a quest journal item's info. No payload member is read in this code.
    /// </summary>
    public class UnlockQuestJournalItemInfoCommand : ViewModelCommand
    {

        public UnlockQuestJournalItemInfoCommand()
        {
        }
    }
}
