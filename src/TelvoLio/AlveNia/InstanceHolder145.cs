namespace TelvoLio.AlveNia
{
    // Helper call: the DROs choice the report window opens with (as ReportEllavan's constructor).
    internal static class InstanceHolder145
    {
        public static void Invoke(bool dros) => TelvoLio.Standard.ReportFunction.DROs = dros;
    }
}
