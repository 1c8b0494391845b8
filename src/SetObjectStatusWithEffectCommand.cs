namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Sets the player's status with an effect; the status is the Argument.
    /// </summary>
    public class SetObjectStatusWithEffectCommand : ViewModelCommand
    {

        private ObjectStatus _Argument;

        public SetObjectStatusWithEffectCommand()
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
