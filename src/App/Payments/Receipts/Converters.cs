using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: a value as text (Convert.ToString; null and DBNull give "").
    internal static class Converters
    {
        public static string ToString(object value) => Convert.ToString(value);
    }
}
