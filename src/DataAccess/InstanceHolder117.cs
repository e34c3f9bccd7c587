using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins four strings (string concatenation).
    internal static class InstanceHolder117
    {
        public static string Call(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
        // A count and two texts put into a format text.
        public static string Call(string format, object first, string second, string third) => string.Format(format, first, second, third);
        public static string Invoke(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
    }
}
