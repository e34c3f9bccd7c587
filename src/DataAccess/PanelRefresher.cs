namespace DataAccess
{
    // Helper call: repaints a control (Control.Refresh).
    internal static class PanelRefresher
    {
        public static void Invoke(System.Windows.Forms.Control control) => control.Refresh();
    }
}
