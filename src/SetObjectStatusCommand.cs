namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Sets a world object's status; the status is the Argument.
    /// </summary>
    public class SetObjectStatusCommand : ViewModelCommand
    {

        private ObjectStatus _Argument;

        public SetObjectStatusCommand()
        {
        }

        public ObjectStatus Argument
        {
            get
            {
                return this._Argument;
            }
            set
            {
                this._Argument = value;
            }
        }
    }
}
