using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a row's value in a named column.
    internal static class SingletonHolder114
    {
        public static object Invoke(DataRow row, string column) => row[column];
    }
}
