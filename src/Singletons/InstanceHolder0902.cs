using System;

namespace Singletons
{
    /// <summary>
    /// Sets the text of a control.
    /// </summary>
    internal static partial class InstanceHolder0902
    {
        public static void Call(System.Windows.Forms.Control control, string text) { control.Text = text; }
        public static void Invoke(System.Windows.Forms.Control control, string text) { control.Text = text; }
        public static void Run(System.Windows.Forms.Control control, string text) { control.Text = text; }
    }
}
