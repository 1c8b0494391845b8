namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Shows a UI screen; the UI controller sets IsActive.
    /// </summary>
    public class ShowCommand : ViewModelCommand
    {

        public ShowCommand()
        {
        }
    }
}
