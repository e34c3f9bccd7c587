using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: suppresses a key press.
    internal static class SingletonHolder1333
    {
        public static void Invoke(KeyEventArgs e, bool suppress) => e.SuppressKeyPress = suppress;
    }
}
