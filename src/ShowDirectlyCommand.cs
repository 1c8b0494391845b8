namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Opens a HUD overlay at once. No payload.
    /// </summary>
    public class ShowDirectlyCommand : ViewModelCommand
    {

        public ShowDirectlyCommand()
        {
        }
    }
}
