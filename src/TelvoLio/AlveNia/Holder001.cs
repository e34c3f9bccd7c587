namespace TelvoLio.AlveNia
{
    // Helper call: the window's title (as ReportEllavan's layout: Text).
    internal static class Holder001
    {
        public static void Call(System.Windows.Forms.Form form, string text) => form.Text = text;
    }
}
