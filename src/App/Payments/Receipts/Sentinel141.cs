using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: selects the item at an index of a drop-down.
    internal static class Sentinel141
    {
        public static void Invoke(ComboBox combo, int index) => combo.SelectedIndex = index;
    }
}
