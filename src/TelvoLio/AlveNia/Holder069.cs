namespace TelvoLio.AlveNia
{
    // Helper call: activates the help window (as ReportEllavan's help handler).
    internal static class Holder069
    {
        public static void Call(System.Windows.Forms.Form form) => form.Activate();
    }
}
