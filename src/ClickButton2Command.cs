namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// A click on the modal popup's second button. No payload.
    /// </summary>
    public class ClickButton2Command : ViewModelCommand
    {

        public ClickButton2Command()
        {
        }
    }
}
