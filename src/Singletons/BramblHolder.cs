using System;

namespace Singletons
{
    /// <summary>
    /// Moves a control. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class BramblHolder
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Drawing.Point location) { control.Location = location; }
    }
}
