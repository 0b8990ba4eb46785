/*
 * Zone layouts a product can use; Grid is the only value.
 */
namespace ObbeTec.Utility
{
    public enum ZoneType
    {
        Grid
    }
}
