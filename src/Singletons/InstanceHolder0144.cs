using System;

namespace Singletons
{
    /// <summary>
    /// Shows or hides a control.
    /// </summary>
    internal static partial class InstanceHolder0144
    {
        public static void Invoke(System.Windows.Forms.Control control, bool visible) { control.Visible = visible; }
    }
}
