using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: a new connection to the program's database (TelvoLio.DataAccess).
    internal static class DataAccessFactory
    {
        public static TelvoLio.DataAccess Call() => new TelvoLio.DataAccess();
        public static TelvoLio.DataAccess Evaluate() => new TelvoLio.DataAccess();
        public static TelvoLio.DataAccess Get() => new TelvoLio.DataAccess();
        public static TelvoLio.DataAccess GetDatabase() => new TelvoLio.DataAccess();
        public static TelvoLio.DataAccess Invoke() => new TelvoLio.DataAccess();
    }
}
