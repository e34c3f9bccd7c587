using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the number of rows in a grid row collection.
    internal static class Holder024
    {
        public static int Invoke(DataGridViewRowCollection rows) => rows.Count;
    }
}
