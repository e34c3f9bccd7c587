using System;
using System.Data;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Request look-ups of the eForm 4 window. Their queries are not shipped with the project, so
    /// each says so when called.
    /// </summary>
    internal static class DBService
    {
        public static DataTable GetRequest(DBConnect database, string userID)
        {
            throw new NotSupportedException("DBService.GetRequest: its query is not shipped");
        }

        public static DataTable ConsultWholeRequest(DBConnect database, string userID)
        {
            throw new NotSupportedException("DBService.ConsultWholeRequest: its query is not shipped");
        }
    }
}
