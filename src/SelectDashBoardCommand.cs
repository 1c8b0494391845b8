namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the dashboard debug panel. No payload.
    /// </summary>
    public class SelectDashBoardCommand : ViewModelCommand
    {

        public SelectDashBoardCommand()
        {
        }
    }
}
