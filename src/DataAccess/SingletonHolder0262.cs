using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins three values as text (string concatenation).
    internal static class SingletonHolder0262
    {
        public static string Invoke(object first, object second, object third) => string.Concat(first, second, third);
        public static string Call(object first, object second, object third) => string.Concat(first, second, third);
    }
}
