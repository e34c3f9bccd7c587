using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the date of a date input.
    internal static class DateValueAccessor
    {
        public static DateTime Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
    }
}
