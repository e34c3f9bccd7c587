using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the default view of a table.
    internal static class InstanceHolder036
    {
        public static DataView Invoke(DataTable table) => table.DefaultView;
    }
}
