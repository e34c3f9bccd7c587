namespace TelvoLio.AlveNia
{
    // Helper call: a flag as report parameter text (as ReportEllavan's Load: Combined.ToString()).
    internal static class InstanceHolder063
    {
        public static string Invoke(ref bool value) => value.ToString();
    }
}
