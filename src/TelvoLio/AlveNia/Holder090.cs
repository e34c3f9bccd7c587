namespace TelvoLio.AlveNia
{
    // Helper call: shows or hides the report viewer (as ReportEllavan's Load: Visible).
    internal static class Holder090
    {
        public static void Call(Microsoft.Reporting.WinForms.ReportViewer viewer, bool visible) => viewer.Visible = visible;
    }
}
