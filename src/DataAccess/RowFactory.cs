using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: adds a row made of the given values to a row collection.
    internal static class RowFactory
    {
        public static DataRow Invoke(DataRowCollection rows, object[] values) => rows.Add(values);
    }
}
