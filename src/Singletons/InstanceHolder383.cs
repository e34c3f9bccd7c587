using System;

namespace Singletons
{
    /// <summary>
    /// The key of a key event.
    /// </summary>
    internal static partial class InstanceHolder383
    {
        public static System.Windows.Forms.Keys Invoke(System.Windows.Forms.KeyEventArgs e) { return e.KeyCode; }
        public static System.Windows.Forms.Keys Run(System.Windows.Forms.KeyEventArgs e) { return e.KeyCode; }
    }
}
