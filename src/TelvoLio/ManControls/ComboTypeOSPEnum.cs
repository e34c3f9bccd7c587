/*
 * Lists five OSP combo kinds, implicitly numbered 0 through 4.
 */
namespace TelvoLio.ManControls
{
    public enum ComboTypeOSPEnum
    {
        Job,
        PO,
        Lot,
        Processor,
        PackingSlip
    }
}
