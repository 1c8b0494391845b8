/*
 * Enumerates the two ad placements; the field ads popup requests Field.
 */
namespace Welravia
{
    public enum AdsType
    {
        Shop,
        Field
    }
}
