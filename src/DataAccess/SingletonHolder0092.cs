using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins two values as text (string concatenation).
    internal static class SingletonHolder0092
    {
        public static string Invoke(object first, object second) => string.Concat(first, second);
        public static string Call(object first, object second) => string.Concat(first, second);
        public static string Execute(object first, object second) => string.Concat(first, second);
    }
}
