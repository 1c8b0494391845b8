namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Closes a UI screen; the UI controller clears IsActive.
    /// </summary>
    public class CloseCommand : ViewModelCommand
    {

        public CloseCommand()
        {
        }
    }
}
