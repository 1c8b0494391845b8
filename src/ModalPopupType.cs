/*
 * Enumerates the two modal popup variants, Normal and Unlock.
 */
namespace Welravia
{
    public enum ModalPopupType
    {
        Normal,
        Unlock
    }
}
