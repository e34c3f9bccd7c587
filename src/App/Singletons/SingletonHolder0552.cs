using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: a row's value in a named column.
    internal static class SingletonHolder0552
    {
        public static object Call(DataRow row, string column) => row[column];
        public static object Invoke(DataRow row, string column) => row[column];
    }
}
