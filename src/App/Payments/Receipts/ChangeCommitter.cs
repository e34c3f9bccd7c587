using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: commits the pending changes of a table (AcceptChanges).
    internal static class ChangeCommitter
    {
        public static void Invoke(DataTable table) => table.AcceptChanges();
    }
}
