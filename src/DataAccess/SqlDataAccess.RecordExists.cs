using System;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess
    {
        /// <summary>
        /// True when a routing with this id exists, even if its station code is NULL, because
        /// ExecuteScalar returns DBNull rather than null for a NULL column. Returns false when no
        /// row is found or on any error. (The one copy of RecordExists: DatabaseGateway.ManufacturingRouting held the
        /// same method, which nothing calls on that class.)
        /// </summary>
        public bool RecordExists(int routingId)
        {
            bool exists = false;
            // NOLOCK reads without waiting on writers, so the answer can reflect uncommitted
            // changes.
            string query = "SELECT [PallettingStationCode] FROM [tblManufacturingRouting] WITH (NOLOCK) WHERE [M" +
                "anufacturingRoutingId] = @ManufacturingRoutingId";
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.AddWithValue("@ManufacturingRoutingId", routingId);
                    exists = command.ExecuteScalar() != null;
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 17);
                }
                finally
                {
                    TryCloseConnection();
                }
            }

            return exists;
        }
    }
}
