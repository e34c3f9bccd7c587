using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: adds a column of a given name and type to a column collection.
    internal static class ColumnFactory
    {
        public static DataColumn Invoke(DataColumnCollection columns, string name, Type type) => columns.Add(name, type);
    }
}
