using System;

namespace Singletons
{
    /// <summary>
    /// Moves a control.
    /// </summary>
    internal static partial class BramblHolder
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Drawing.Point location) { control.Location = location; }
    }
}
