using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the named column of a column collection.
    internal static class DataColumnFactory
    {
        public static DataColumn Invoke(DataColumnCollection columns, string name) => columns[name];
    }
}
