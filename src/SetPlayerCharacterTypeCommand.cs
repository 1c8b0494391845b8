namespace Welravia
{
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Switches the player's character type; also published on the event aggregator.
    /// </summary>
    public class SetPlayerCharacterTypeCommand : ViewModelCommand
    {

        private FellowName _CharacterType;

        public SetPlayerCharacterTypeCommand()
        {
        }

        public FellowName CharacterType
        {
            get
            {
                return this._CharacterType;
            }
            set
            {
                this._CharacterType = value;
            }
        }
    }
}
