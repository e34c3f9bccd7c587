using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: enables or disables a control.
    internal static class ControlStateSetter
    {
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
        public static void Apply(Control control, bool enabled) => control.Enabled = enabled;
        public static void Call(Control control, bool enabled) => control.Enabled = enabled;
    }
}
