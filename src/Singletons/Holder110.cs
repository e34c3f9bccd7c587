namespace Singletons
{
    // Helper call: enables or disables a control.
    internal static partial class Holder110
    {
        public static void Invoke(System.Windows.Forms.Control control, bool enabled) => control.Enabled = enabled;
    }
}
