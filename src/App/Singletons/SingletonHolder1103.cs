using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: enables or disables a control.
    internal static class SingletonHolder1103
    {
        public static void Call(Control control, bool enabled) => control.Enabled = enabled;
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
    }
}
