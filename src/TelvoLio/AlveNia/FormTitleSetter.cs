namespace TelvoLio.AlveNia
{
    // Helper call: the help window's title (as ReportEllavan's help handler: Text).
    internal static class FormTitleSetter
    {
        public static void Call(System.Windows.Forms.Form form, string text) => form.Text = text;
    }
}
