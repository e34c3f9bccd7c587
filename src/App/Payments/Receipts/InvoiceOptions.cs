using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the id of the signed-in user.
    internal static class InvoiceOptions
    {
        public static int Call() => TelvoLio.Global._user_id;
        public static int Execute() => TelvoLio.Global._user_id;
        public static int Get() => TelvoLio.Global._user_id;
        public static int GetUserId() => TelvoLio.Global._user_id;
        public static int Invoke() => TelvoLio.Global._user_id;
    }
}
