namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Selects the Lua console debug panel. No payload.
    /// </summary>
    public class SelectLuaConsoleCommand : ViewModelCommand
    {

        public SelectLuaConsoleCommand()
        {
        }
    }
}
