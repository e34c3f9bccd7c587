using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: adds a row to a row collection.
    internal static class SharedHolder12
    {
        public static void Invoke(DataRowCollection rows, DataRow row) => rows.Add(row);
    }
}
