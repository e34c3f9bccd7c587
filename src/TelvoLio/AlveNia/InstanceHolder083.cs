namespace TelvoLio.AlveNia
{
    // Helper call: the full-FFL choice the report window opens with (as ReportEllavan's constructor).
    internal static class InstanceHolder083
    {
        public static void Invoke(bool fullFfl) => TelvoLio.Standard.GlobalFunction.IsFullFfl = fullFfl;
    }
}
