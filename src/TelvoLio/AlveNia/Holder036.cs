namespace TelvoLio.AlveNia
{
    // Helper call: the window's help button (as ReportEllavan's layout: HelpButton).
    internal static class Holder036
    {
        public static void Call(System.Windows.Forms.Form form, bool value) => form.HelpButton = value;
    }
}
