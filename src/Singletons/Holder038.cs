using System;

namespace Singletons
{
    /// <summary>
    /// Sets the text colour of a control.
    /// </summary>
    internal static partial class Holder038
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Drawing.Color color) { control.ForeColor = color; }
        public static void SetForeColor(System.Windows.Forms.Control control, System.Drawing.Color color) { control.ForeColor = color; }
    }
}
