using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: moves the focus to a control.
    internal static class Sentinel64
    {
        public static bool Invoke(Control control) => control.Focus();
        public static bool c65b74b6c807321bdb9bcf4bd96232f9a(Control control) => control.Focus();
    }
}
