using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Manufacturing-mode setup of a connection (DBConnect.SqlUpdateDataTable with manufacturing set, DBConnect_CMN's
    /// manufacturing update; written from its callers).
    /// </summary>
    public static class FFLManagement
    {
        /// <summary>
        /// Switches the open connection to the manufacturing catalog, as DBConnect's other manufacturing reads do
        /// ("USE manufacturing;"); a failure is logged with the caller's name and the connection stays where it was.
        /// </summary>
        public static void SetManufacturingID(SqlConnection connection, string caller)
        {
            try
            {
                new SqlCommand("USE manufacturing;", connection).ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                Log.add(ex.Message, caller, 0);
            }
        }
    }
}
