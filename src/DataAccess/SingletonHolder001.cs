using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins four strings (string concatenation).
    internal static class SingletonHolder001
    {
        public static string Invoke(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
        public static string Call(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
    }
}
