using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a value as a date (Convert.ToDateTime).
    internal static class SingletonHolder0043
    {
        public static DateTime Call(object value) => Convert.ToDateTime(value);
        public static DateTime Apply(object value) => Convert.ToDateTime(value);
        public static DateTime Run(object value) => Convert.ToDateTime(value);
    }
}
