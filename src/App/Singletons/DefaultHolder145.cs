using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: marks a key press handled.
    internal static class DefaultHolder145
    {
        public static void Invoke(KeyPressEventArgs e, bool handled) => e.Handled = handled;
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(KeyPressEventArgs e, bool handled) => e.Handled = handled;
    }
}
