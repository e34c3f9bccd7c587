using System;
using System.Data;
using Dapper;

namespace TelvoLio
{
    /// <summary>
    /// Statements of the disposition windows that take their values as named parameters (written from their
    /// callers: the Form 3 disposition's firearm records), and the user the FFL disposition window reads.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>The signed-in user's id (Global._user_id), as the FFL disposition window reads it.</summary>
        public static int CurrentUserID => Global._user_id;

        /// <summary>Runs a statement with the values' properties as its parameters; the rows it changed, -1 when it failed (errors are logged).</summary>
        internal int ExecuteWithValues(string sql, object values)
        {
            return OnConnection(-1, () => connection.Execute(sql, values));
        }

        /// <summary>The rows a query gives with the values' properties as its parameters; an empty table on error (errors are logged).</summary>
        internal DataTable QueryTable(string sql, object values)
        {
            DataTable table = new DataTable();
            return OnConnection(table, () =>
            {
                using (IDataReader reader = connection.ExecuteReader(sql, values))
                {
                    table.Load(reader);
                }
                return table;
            });
        }

        /// <summary>The first column of the first row a query gives with the values' properties as its parameters; default when none or on error.</summary>
        internal T QueryValue<T>(string sql, object values)
        {
            return OnConnection(default(T), () => connection.ExecuteScalar<T>(sql, values));
        }

        /// <summary>
        /// Logs an NFA transfer's fee on the date (NICCheckLog: transfer, date); the rows written, -1
        /// (NFAUtility.NFALog_Failed) when it failed. (The manual 4473 window's save.)
        /// </summary>
        public int InsertIntoNFALog(int transferId, string date)
        {
            return ExecuteWithValues("INSERT INTO dbo.[NICCheckLog] ([TransferID], [Updated]) VALUES (@transferId, @updated)", new { transferId, updated = Convert.ToDateTime(date) });
        }

        /// <summary>The audit entry of a firearm's transaction, written as the disposition windows write their history (AddBookingHistory).</summary>
        public void InsertIntoTransactionAuditRecord(string action, bool flag, int para_int_1, int para_int_2, string serialNumber, string para_string_2, int para_int_3)
        {
            AddBookingHistory(action, flag, para_int_1, para_int_2, serialNumber, para_string_2, para_int_3);
        }

        /// <summary>The audit entry of a transfer's confirmation, written as the disposition windows record their codes (RecordDispositionCode).</summary>
        public void InsertIntoTransactionAuditRecord(string action, int transferId, string para_string_1, bool flag)
        {
            RecordDispositionCode(action, transferId, para_string_1, flag);
        }

        /// <summary>Registers a report's id under a key (the program's Setting table: name, value).</summary>
        public void InsertReport(string key, string reportId)
        {
            ExecuteWithValues("INSERT INTO dbo.[Setting] ([Name], [Value]) VALUES (@key, @reportId)", new { key, reportId });
        }

        /// <summary>Completes the disposition of the transaction (SpDispositionComplete, as the FFL window completes its own).</summary>
        public void CompleteTransaction(string transactionNumber)
        {
            SpDispositionComplete(Convert.ToInt32(transactionNumber));
        }

        /// <summary>Closes the disposition of the transaction at the master location (SpDispositionClose, as the FFL window closes its own).</summary>
        public void CompleteMasterTransaction(string transactionNumber)
        {
            SpDispositionClose(Convert.ToInt32(transactionNumber));
        }

        /// <summary>Whether the database the records are kept in exists on the server (CheckForDatabase).</summary>
        public static bool IsMasterDBInitialized
        {
            get
            {
                using (DBConnect db = new DBConnect())
                {
                    return db.CheckForDatabase(TelvoLio.Dispositions.FFLDEnvironment.MDBName);
                }
            }
        }

        /// <summary>The catalog this connection is for, as the manual 4473 window hands it to executeSql.</summary>
        public string connFFL => Catalog;

        /// <summary>Runs a statement in the catalog given (this connection's); true when it ran (Execute).</summary>
        public bool executeSql(string sql, string catalog)
        {
            return Execute(sql);
        }
    }
}
