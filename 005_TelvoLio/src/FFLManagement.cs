using System;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Manufacturing-mode setup of a connection (DBConnect.SqlUpdateDataTable with manufacturing set). Its only caller
    /// tells nothing of what the id is or where it is set, so the call says so plainly.
    /// </summary>
    public static class FFLManagement
    {
        public static void SetManufacturingID(SqlConnection connection, string caller)
        {
            throw new NotSupportedException("FFLManagement.SetManufacturingID (called by " + caller + ") is not shipped");
        }
    }
}
