using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: enables or disables a control.
    internal static class SingletonHolder0632
    {
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
    }
}
