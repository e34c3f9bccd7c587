using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the columns of a table.
    internal static class SingletonHolder67
    {
        public static DataColumnCollection Invoke(DataTable table) => table.Columns;
    }
}
