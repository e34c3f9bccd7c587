namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: sets a control's text.
    internal static partial class SentinelHolder007
    {
        public static void Invoke(System.Windows.Forms.Control control, string text) => control.Text = text;
    }
}
