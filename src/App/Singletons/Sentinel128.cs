using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: the row at an index.
    internal static class Sentinel128
    {
        public static DataRow Call(DataRowCollection rows, int index) => rows[index];
        public static DataRow Invoke(DataRowCollection rows, int index) => rows[index];
    }
}
