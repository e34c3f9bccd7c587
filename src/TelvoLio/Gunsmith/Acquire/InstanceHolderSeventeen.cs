namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: moves the focus to a control.
    internal static partial class InstanceHolderSeventeen
    {
        public static bool Invoke(System.Windows.Forms.Control control) => control.Focus();
    }
}
