namespace Singletons
{
    /// <summary>
    /// A control's text colour.
    /// </summary>
    internal static partial class InstanceHolder091
    {
        public static void Call(System.Windows.Forms.Control control, System.Drawing.Color color) { control.ForeColor = color; }
    }
}
