namespace TelvoLio.AlveNia
{
    // Helper call: brings the help window to the front (as ReportEllavan's help handler).
    internal static class InstanceHolder059
    {
        public static void Call(System.Windows.Forms.Form form) => form.BringToFront();
    }
}
