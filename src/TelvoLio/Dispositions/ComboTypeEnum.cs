/*
 * Enumerates two combo kinds: Vendor, the default zero value, and Gunsmith.
 */
namespace TelvoLio.Dispositions
{
    public enum ComboTypeEnum
    {
        Vendor, 
        Gunsmith
    }
}
