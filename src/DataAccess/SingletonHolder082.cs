using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: enables or disables a control.
    internal static class SingletonHolder082
    {
        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
        public static void Apply(Control control, bool enabled) => control.Enabled = enabled;
        public static void SetEnabled(Control control, bool enabled) => control.Enabled = enabled;
    }
}
