namespace Singletons
{
    // Helper call: redraws the control after its list was reloaded.
    internal static partial class InstanceHolder138
    {
        public static void Invoke(System.Windows.Forms.Control control) => control.Refresh();
    }
}
