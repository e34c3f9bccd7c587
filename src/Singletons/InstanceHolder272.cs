using System;

namespace Singletons
{
    /// <summary>
    /// Keeps the key of a key event from the control.
    /// </summary>
    internal static partial class InstanceHolder272
    {
        public static void Invoke(System.Windows.Forms.KeyEventArgs e, bool suppress) { e.SuppressKeyPress = suppress; }
        public static void Run(System.Windows.Forms.KeyEventArgs e, bool suppress) { e.SuppressKeyPress = suppress; }
    }
}
