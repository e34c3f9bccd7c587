using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: inserts a row into a row collection at a position.
    internal static class SingletonHolder107
    {
        public static void Invoke(DataRowCollection rows, DataRow row, int index) => rows.InsertAt(row, index);
    }
}
