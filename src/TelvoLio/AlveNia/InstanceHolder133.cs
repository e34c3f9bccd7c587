namespace TelvoLio.AlveNia
{
    // Helper call: the DROs choice read for the DROs report parameter (as ReportEllavan's Load).
    internal static class InstanceHolder133
    {
        public static bool Invoke() => TelvoLio.Standard.ReportFunction.DROs;
    }
}
