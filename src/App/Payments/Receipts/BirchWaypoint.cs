using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the date of a date input.
    internal static class BirchWaypoint
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.Value = value;
    }
}
