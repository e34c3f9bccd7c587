namespace TelvoLio.AlveNia
{
    // Helper call: the window's maximize box (as ReportEllavan's layout: MaximizeBox).
    internal static class ControlFlagSetter2
    {
        public static void Invoke(System.Windows.Forms.Form form, bool value) => form.MaximizeBox = value;
    }
}
