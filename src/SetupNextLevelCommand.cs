namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Builds a portal's list of next levels. No payload; the sender identifies the portal.
    /// </summary>
    public class SetupNextLevelCommand : ViewModelCommand
    {

        public SetupNextLevelCommand()
        {
        }
    }
}
