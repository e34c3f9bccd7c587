using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: the character of a key press.
    internal static class SingletonHolder0523
    {
        public static char Invoke(KeyPressEventArgs e) => e.KeyChar;
        public static char c65b74b6c807321bdb9bcf4bd96232f9a(KeyPressEventArgs e) => e.KeyChar;
    }
}
