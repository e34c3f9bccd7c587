using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the header text of a grid column.
    internal static class InstanceHolder1243
    {
        public static void Invoke(DataGridViewColumn column, string headerText) => column.HeaderText = headerText;
    }
}
