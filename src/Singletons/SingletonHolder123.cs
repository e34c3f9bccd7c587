using System;

namespace Singletons
{
    /// <summary>
    /// Shows or hides a control. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder123
    {
        public static void Call(System.Windows.Forms.Control control, bool visible) { control.Visible = visible; }
        public static void Invoke(System.Windows.Forms.Control control, bool visible) { control.Visible = visible; }
    }
}
