using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a value as a whole number (Convert.ToInt32).
    internal static class SingletonHolder079
    {
        public static int Apply(object value) => Convert.ToInt32(value);
        public static int Call(object value) => Convert.ToInt32(value);
        public static int Create(object value) => Convert.ToInt32(value);
        public static int ToInt32(object value) => Convert.ToInt32(value);
    }
}
