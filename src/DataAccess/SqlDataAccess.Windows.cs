using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    /// <summary>
    /// Members the manufacturing windows call that no part of SqlDataAccess held, written from
    /// those callers on the connection and helpers of this class.
    /// </summary>
    internal sealed partial class SqlDataAccess
    {
        /// <summary>
        /// The work orders the disposition window matches its rows against (by batch, lot and item).
        /// </summary>
        public DataTable LoadReferenceTable()
        {
            return FillTable("SELECT * FROM WORK_TABLE");
        }

        /// <summary>
        /// The store's own record (licence, name and address) that heads the disposition rows: the
        /// store information the window was opened with.
        /// </summary>
        public DataTable LoadHeaderTable()
        {
            DataTable storeInfo = TelvoLio.Global._StoreInfoDT;
            return storeInfo == null ? new DataTable() : storeInfo.Copy();
        }

        /// <summary>
        /// Writes the disposition rows into the table their DataTable is named after (see BulkCopyTable).
        /// </summary>
        public bool SaveDisposals(DataTable disposals)
        {
            return BulkCopyTable(disposals);
        }

        /// <summary>
        /// Writes the detail rows of a disposition into the table their DataTable is named after.
        /// </summary>
        public bool SaveDetails(DataTable details)
        {
            return BulkCopyTable(details);
        }

        /// <summary>
        /// Drops the connection of the last call, so the next call opens a fresh one.
        /// </summary>
        public void Reset()
        {
            TryCloseConnection();
        }

        /// <summary>
        /// The outside-process steps open for receipt: every step when includeAll is set, else the
        /// steps of the given user.
        /// </summary>
        public DataTable LoadTable(bool includeAll, int userId)
        {
            return FillTable("SELECT * FROM dbo.[Mfg_ProcessFlow] WHERE @All = 1 OR [UserID] = @UserID",
                new SqlParameter("@All", includeAll ? 1 : 0), new SqlParameter("@UserID", userId));
        }

        /// <summary>
        /// The acquisition records already stored, which new codes are checked against.
        /// </summary>
        public DataTable CreateAcquireTable()
        {
            return LoadAllRows();
        }

        /// <summary>
        /// Records that the acquisition rows carrying this key were saved.
        /// </summary>
        public void SetRecordFlag(int batchKey)
        {
            RunStatement("INSERT INTO dbo.[Mfg_SavedBatches] ([BatchID], [SavedOn]) VALUES (@BatchID, GETDATE())", new SqlParameter("@BatchID", batchKey));
        }

        /// <summary>
        /// Writes the received outside-process items into the table their DataTable is named after.
        /// </summary>
        public bool SaveItems(DataTable items)
        {
            return BulkCopyTable(items);
        }

        /// <summary>
        /// Records the id of each received item (one row each, column of the item id) as an open
        /// link of the current receipt.
        /// </summary>
        public void SaveLinks(DataTable links)
        {
            foreach (DataRow link in links.Rows)
            {
                RunStatement("INSERT INTO dbo.[Mfg_ReceivedLinks] ([ItemID]) VALUES (@ItemID)", new SqlParameter("@ItemID", link[0]));
            }
        }

        /// <summary>
        /// Stamps the open links of the current receipt with the receipt's key (the one its item rows carry).
        /// </summary>
        public void UpdateMode(int mode)
        {
            RunStatement("UPDATE dbo.[Mfg_ReceivedLinks] SET [BatchID] = @BatchID WHERE [BatchID] IS NULL", new SqlParameter("@BatchID", mode));
        }

        /// <summary>
        /// Writes the rows sent to an outside process into the table their DataTable is named after.
        /// </summary>
        public bool SaveStoreRecords(DataTable records)
        {
            return BulkCopyTable(records);
        }

        /// <summary>
        /// Writes the customer rows of a send into the table their DataTable is named after.
        /// </summary>
        public bool SaveCustomerRecords(DataTable records)
        {
            return BulkCopyTable(records);
        }

        /// <summary>
        /// Runs one statement with its parameters in the manufacturing catalog; an error is logged.
        /// </summary>
        private void RunStatement(string statement, params SqlParameter[] parameters)
        {
            if (TryOpenConnection())
            {
                try
                {
                    using (SqlCommand command = new SqlCommand(statement, connection))
                    {
                        command.Parameters.AddRange(parameters);
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 0);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs one SELECT in the manufacturing catalog and returns its rows; an error leaves the
        /// table empty and is logged.
        /// </summary>
        private DataTable FillTable(string query, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            if (TryOpenConnection())
            {
                try
                {
                    using (SqlCommand command = new SqlCommand(query, connection))
                    {
                        command.Parameters.AddRange(parameters);
                        using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(table);
                        }
                    }
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 0);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
            return table;
        }
    }
}
