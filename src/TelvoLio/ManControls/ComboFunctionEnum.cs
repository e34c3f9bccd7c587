/*
 * Lists three combo functions, and SendOSP is the default value 0.
 */
namespace TelvoLio.ManControls
{
    public enum ComboFunctionEnum
    {
        SendOSP,
        ReceiveOSP,
        Disposition
    }
}
