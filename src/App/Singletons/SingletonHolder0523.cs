using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: the character of a key press.
    internal static class SingletonHolder0523
    {
        public static char Invoke(KeyPressEventArgs e) => e.KeyChar;
    }
}
