namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the data debug panel. No payload.
    /// </summary>
    public class SelectDataCommand : ViewModelCommand
    {

        public SelectDataCommand()
        {
        }
    }
}
