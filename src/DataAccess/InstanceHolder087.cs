using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: an object's text (its ToString()).
    internal static class InstanceHolder087
    {
        public static string Invoke(object value) => value.ToString();
        public static string Call(object value) => value.ToString();
        public static string ToText(object value) => value.ToString();
        public static string AsText(object value) => value.ToString();
    }
}
