using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: makes a text box read-only or editable.
    internal static class SelfHolder092
    {
        public static void Invoke(TextBoxBase box, bool readOnly) => box.ReadOnly = readOnly;
    }
}
