using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the latest date a date input accepts.
    internal static class EmberOutpost
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.MaxDate = value;
    }
}
