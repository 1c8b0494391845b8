namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the level selection debug panel. No payload.
    /// </summary>
    public class SelectLevelSelectionCommand : ViewModelCommand
    {

        public SelectLevelSelectionCommand()
        {
        }
    }
}
