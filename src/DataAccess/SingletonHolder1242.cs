using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the number of rows in a grid row collection.
    internal static class SingletonHolder1242
    {
        public static int Invoke(DataGridViewRowCollection rows) => rows.Count;
    }
}
