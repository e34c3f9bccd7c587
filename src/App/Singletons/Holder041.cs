using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: inserts a row at a position.
    internal static class Holder041
    {
        public static void Call(DataRowCollection rows, DataRow row, int position) => rows.InsertAt(row, position);
    }
}
