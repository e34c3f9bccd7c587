using System;

namespace Singletons
{
    /// <summary>
    /// Shows or hides a control.
    /// </summary>
    internal static partial class SingletonHolder123
    {
        public static void Call(System.Windows.Forms.Control control, bool visible) { control.Visible = visible; }
        public static void Invoke(System.Windows.Forms.Control control, bool visible) { control.Visible = visible; }
    }
}
