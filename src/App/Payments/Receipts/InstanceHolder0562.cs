using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the data source of a drop-down.
    internal static class InstanceHolder0562
    {
        public static object Invoke(ComboBox combo) => combo.DataSource;
    }
}
