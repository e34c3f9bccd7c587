using System;

namespace TelvoLio.Dispositions
{
    // Helper call: the disposition status already recorded for a return on a date (DBConnect.DispStatusXref).
    internal static partial class SingletonHolder096
    {
        public static string Invoke(DBConnect db, int returnId, string date) => db.DispStatusXref(returnId, Convert.ToDateTime(date));
    }
}
