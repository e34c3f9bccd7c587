using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the store information table the main window loaded (licence, name and address of the licensee).
    internal static class SingletonHolder121
    {
        public static DataTable Invoke() => TelvoLio.Global._StoreInfoDT;
        public static DataTable Run() => TelvoLio.Global._StoreInfoDT;
        public static DataTable GetTable() => TelvoLio.Global._StoreInfoDT;
    }
}
