/// <summary>
/// Message carrying whether the dialogue's extra buttons should be active.
/// </summary>
public struct SetDialogueExtraButtonsActiveCommand
{
    public bool ActivateDialogueExtraButtons;
}
