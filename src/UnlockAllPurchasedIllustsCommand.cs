namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Unlocks every purchased illustration. No payload; also published on the event aggregator.
    /// </summary>
    public class UnlockAllPurchasedIllustsCommand : ViewModelCommand
    {

        public UnlockAllPurchasedIllustsCommand()
        {
        }
    }
}
