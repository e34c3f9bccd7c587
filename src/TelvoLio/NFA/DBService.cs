using System;
using System.Data;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Request look-ups of the eForm 4 window by the customer of the chosen row: the requests still open
    /// (no completion date) and, when there are none, all of the customer's requests.
    /// </summary>
    internal static class DBService
    {
        public static DataTable GetRequest(DBConnect database, string userID)
        {
            return database.Select("SELECT * FROM Forms_NFA WHERE Customer_ID = @para_int_1 AND date_completed IS NULL ORDER BY formid", Convert.ToInt32(userID), 0, "", "", "", false);
        }

        public static DataTable ConsultWholeRequest(DBConnect database, string userID)
        {
            return database.Select("SELECT * FROM Forms_NFA WHERE Customer_ID = @para_int_1 ORDER BY formid", Convert.ToInt32(userID), 0, "", "", "", false);
        }
    }
}
