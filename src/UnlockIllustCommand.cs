namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Unlocks one illustration. No payload member is read in this code.
    /// </summary>
    public class UnlockIllustCommand : ViewModelCommand
    {

        public UnlockIllustCommand()
        {
        }
    }
}
