using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: selects or clears the selection of a grid row.
    internal static class AmberDispatcher
    {
        public static void Invoke(DataGridViewRow row, bool selected) => row.Selected = selected;
    }
}
