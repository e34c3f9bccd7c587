using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: moves the focus to a control.
    internal static class Sentinel64
    {
        public static bool Invoke(Control control) => control.Focus();
    }
}
