namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Saves the London journal. No payload.
    /// </summary>
    public class SaveCommand : ViewModelCommand
    {

        public SaveCommand()
        {
        }
    }
}
