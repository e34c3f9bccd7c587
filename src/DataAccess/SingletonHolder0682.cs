using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: releases a table (Dispose).
    internal static class SingletonHolder0682
    {
        public static void Invoke(DataTable table) => table.Dispose();
        public static void Release(DataTable table) => table.Dispose();
        public static void Reset(DataTable table) => table.Dispose();
    }
}
