using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: whether a radio button is checked.
    internal static class Holder034
    {
        public static bool Invoke(RadioButton button) => button.Checked;
    }
}
