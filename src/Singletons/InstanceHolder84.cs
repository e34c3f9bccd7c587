using System;

namespace Singletons
{
    /// <summary>
    /// Marks a key event handled.
    /// </summary>
    internal static partial class InstanceHolder84
    {
        public static void Invoke(System.Windows.Forms.KeyEventArgs e, bool handled) { e.Handled = handled; }
        public static void Run(System.Windows.Forms.KeyEventArgs e, bool handled) { e.Handled = handled; }
    }
}
