namespace Singletons
{
    // Helper call: shows or hides a control.
    internal static partial class InstanceHolder96
    {
        public static void Invoke(System.Windows.Forms.Control control, bool visible) => control.Visible = visible;
    }
}
