using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the text of a control.
    internal static class InstanceHolder038
    {
        public static void Invoke(Control control, string text) => control.Text = text;
        public static void Execute(Control control, string text) => control.Text = text;
        public static void SetText(Control control, string text) => control.Text = text;
    }
}
