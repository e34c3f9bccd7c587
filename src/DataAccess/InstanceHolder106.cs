namespace DataAccess
{
    // Helper call: the text colour of a control.
    internal static class InstanceHolder106
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Drawing.Color color) => control.ForeColor = color;
    }
}
