namespace TelvoLio.AlveNia
{
    // Helper call: the full-FFL choice read for the FullFFL report parameter (as ReportEllavan's Load).
    internal static class InstanceHolder013
    {
        public static bool Invoke() => TelvoLio.Standard.GlobalFunction.IsFullFfl;
    }
}
