using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: marks a key event handled.
    internal static class SingletonHolder1262
    {
        public static void Invoke(KeyEventArgs e, bool handled) => e.Handled = handled;
    }
}
