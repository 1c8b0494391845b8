namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the convenience debug panel. No payload.
    /// </summary>
    public class SelectConvenienceCommand : ViewModelCommand
    {

        public SelectConvenienceCommand()
        {
        }
    }
}
