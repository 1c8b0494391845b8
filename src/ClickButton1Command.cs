namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// A click on the modal popup's first button. No payload.
    /// </summary>
    public class ClickButton1Command : ViewModelCommand
    {

        public ClickButton1Command()
        {
        }
    }
}
