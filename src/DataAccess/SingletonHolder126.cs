using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the text of a control.
    internal static class SingletonHolder126
    {
        public static string Invoke(Control control) => control.Text;
        public static string Call(Control control) => control.Text;
        public static string GetText(Control control) => control.Text;
        public static string GetSelectedValue(Control control) => control.Text;
        public static string Run(Control control) => control.Text;
    }
}
