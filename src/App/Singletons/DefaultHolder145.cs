using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: marks a key press handled.
    internal static class DefaultHolder145
    {
        public static void Invoke(KeyPressEventArgs e, bool handled) => e.Handled = handled;
    }
}
