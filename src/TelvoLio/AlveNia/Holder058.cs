namespace TelvoLio.AlveNia
{
    // Helper call: the window's tag, its name (as ReportEllavan's layout: Tag).
    internal static class Holder058
    {
        public static void Invoke(System.Windows.Forms.Form form, string tag) => form.Tag = tag;
    }
}
