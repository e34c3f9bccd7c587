using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a row's value in a column by position.
    internal static class RowItemAccessor
    {
        public static object Invoke(DataRow row, int index) => row[index];
    }
}
