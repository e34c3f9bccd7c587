using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the name of a control.
    internal static class InstanceHolder0212
    {
        public static string Invoke(Control control) => control.Name;
    }
}
