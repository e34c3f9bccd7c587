using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the selected position of a drop-down.
    internal static class InstanceHolder02
    {
        public static int Invoke(ComboBox combo) => combo.SelectedIndex;
    }
}
