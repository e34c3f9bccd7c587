using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: sets a row's value in a named column.
    internal static class SingletonHolder1182
    {
        public static void Invoke(DataRow row, string column, object value) => row[column] = value;
    }
}
