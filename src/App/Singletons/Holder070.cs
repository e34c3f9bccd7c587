using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: the key of a key event.
    internal static class Holder070
    {
        public static Keys Invoke(KeyEventArgs e) => e.KeyCode;
    }
}
