using System;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: enables or disables a control.
    internal static class InstanceHolder090
    {
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
        public static void Call(Control control, bool enabled) => control.Enabled = enabled;
        public static void Apply(Control control, bool enabled) => control.Enabled = enabled;
        public static void SetEnabled(Control control, bool enabled) => control.Enabled = enabled;
        public static void SetState(Control control, bool enabled) => control.Enabled = enabled;
    }
}
