using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a new view over a table.
    internal static class DataViewFactory
    {
        public static DataView Call(DataTable table) => new DataView(table);
        public static DataView Create(DataTable table) => new DataView(table);
    }
}
