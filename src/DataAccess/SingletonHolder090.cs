using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the number of rows of a grid.
    internal static class SingletonHolder090
    {
        public static int Invoke(DataGridView grid) => grid.RowCount;
    }
}
