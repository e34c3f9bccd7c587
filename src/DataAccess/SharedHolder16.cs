using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the number of selected grid rows.
    internal static class SharedHolder16
    {
        public static int Invoke(DataGridViewSelectedRowCollection rows) => rows.Count;
        public static int Run(DataGridViewSelectedRowCollection rows) => rows.Count;
    }
}
