using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: shows or hides a grid column.
    internal static class InstanceHolder0354
    {
        public static void Invoke(DataGridViewColumn column, bool visible) => column.Visible = visible;
    }
}
