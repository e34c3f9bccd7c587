using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// The point-of-sale (iPad) acknowledgement of a 4473 transaction that WaitingAck waits for: it stands in the
    /// 4473's status row (Status, keyed by the 4473's id), whose comment and status code the seller window sets before
    /// it opens WaitingAck (Comment empty, StatusCode, DataAccess.SaveStatus).
    /// </summary>
    internal static class Processing
    {
        internal enum PosAckStatus
        {
            Success
        }

        /// <summary>The status code of the 4473's status row; 0 when it has none.</summary>
        public static int VerifyAckPosIpad(DBConnect database, string transactionId)
        {
            using (var connection = new SqlConnection(database.connectionString))
            {
                return connection.Query<int?>("SELECT StatusCode FROM Status WHERE id = @id", new { id = Convert.ToInt32(transactionId) }).FirstOrDefault() ?? 0;
            }
        }

        /// <summary>Writes the comment and status code of the 4473's status row; true when the row was there.</summary>
        public static bool UpdatePosTransaction(DBConnect database, int transactionId, string note, int status)
        {
            using (var connection = new SqlConnection(database.connectionString))
            {
                return connection.Execute("UPDATE Status SET Comment = @note, StatusCode = @status WHERE id = @id", new { note = note, status = status, id = transactionId }) > 0;
            }
        }
    }
}
