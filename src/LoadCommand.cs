namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Loads the London journal. No payload.
    /// </summary>
    public class LoadCommand : ViewModelCommand
    {

        public LoadCommand()
        {
        }
    }
}
