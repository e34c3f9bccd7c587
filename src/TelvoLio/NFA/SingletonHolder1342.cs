using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a row's values.
    internal static class SingletonHolder1342
    {
        public static object[] Invoke(DataRow row) => row.ItemArray;
    }
}
