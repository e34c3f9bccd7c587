namespace DataAccess
{
    // Helper call: enables or disables a control.
    internal static class ControlEnabler
    {
        public static void Run(System.Windows.Forms.Control control, bool enabled) => control.Enabled = enabled;
    }
}
