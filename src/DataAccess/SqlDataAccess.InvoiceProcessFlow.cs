/*
 * Carries out invoice process-flow database work over the class's shared connection field:
 * updating one row, bulk copying a table, fetching or deleting rows by invoice ID, reading the
 * newest RollID, and running a stored-text command. Each public method opens the connection with
 * TryOpenConnection and closes it in a finally block. So calls must not be nested or overlap on
 * one instance, since an inner call would close the connection the outer one is using. Failures
 * are logged and turned into a default return value instead of being thrown, except where noted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {

        /// <summary>
        /// Builds a parameterized UPDATE for the row's table, using FieldName as the key column,
        /// and runs it. Any failure is logged and swallowed, so the caller cannot tell whether a
        /// row changed.
        /// </summary>
        public void WriteRowTextChunks(DataRow r, string FieldName)
        {
            if (!TryOpenConnection()) return;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = connection;

                StringBuilder comBld = new StringBuilder();
                // Table and column names are bracket-quoted through QuoteName, while values travel
                // as parameters named after their columns.
                comBld.Append("UPDATE " + QuoteName(r.Table.ToString()) + " SET ");

                // Only every eighth column from index 196 on is visited, so a table with 196 or
                // fewer columns sets no column (the statement then fails and is logged); with 212
                // columns, indexes 196 and 204 are visited.
                string separator = string.Empty;
                for (int i = 196; i < r.Table.Columns.Count; i += 8)
                {
                    string columnName = r.Table.Columns[i].ColumnName.ToString();
                    // The column named by FieldName is left out of the SET list; its value is
                    // bound separately below for the WHERE clause.
                    if (columnName != FieldName)
                    {
                        comBld.Append(string.Format("{0}{1} = @{2}", separator, QuoteName(columnName), columnName));
                        cmd.Parameters.AddWithValue(columnName, r[columnName]);
                        separator = ", ";
                    }
                }

                comBld.Append(" WHERE " + QuoteName(FieldName) + " = @" + FieldName);
                // The key value is read by the column's own name, so the indexer throws if
                // FieldName is not a column of the table; that exception is logged like any other.
                cmd.Parameters.AddWithValue(FieldName, r[r.Table.Columns[FieldName].ColumnName.ToString()]);
                cmd.CommandText = comBld.ToString();
                cmd.ExecuteScalar();
            }
            catch (Exception e) { LogProcessErrorMsg(ErrorUtils.GetExceptionMessage(e)); }
            finally { TryCloseConnection(); }
        }

        /// <summary>
        /// A new SqlCommandBuilder is created and disposed for each call, and is used only for its
        /// QuoteIdentifier method.
        /// </summary>
        private static string QuoteName(string name)
        {
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
                return builder.QuoteIdentifier(name);
        }
        /// <summary>
        /// Returns true only when both SqlOperation write calls finish without throwing. Errors
        /// from the second call are logged and give false. An exception from the first call is not
        /// caught here and reaches the caller after sqlBulk is closed.
        /// </summary>
        public bool BulkInsertTable(DataTable dt)
        {
            bool bResults = false;
            if (TryOpenConnection())
            {
                SqlOperation.Execute(connection, "SET NOCOUNT ON");
                SqlBulkCopy sqlBulk = SqlOperation.Create(connection);
                try
                {
                    SqlOperation.WriteToServer(sqlBulk, dt);

                    try
                    {
                        SqlOperation.WriteToDestination(sqlBulk, dt);

                        bResults = true;
                    }
                    catch (Exception e)
                    {
                        LogProcessErrorMsg(ErrorUtils.GetExceptionMessage(e), "BulkUpload", 216);
                    }
                    finally { TryCloseConnection(); }
                }
                finally
                {
                    if (sqlBulk != null)
                        SqlOperation.Close(sqlBulk);
                }
            }
            return bResults;
        }

        /// <summary>
        /// Returns the filled table, or an empty one when the connection cannot be opened. Only
        /// SqlException is caught; other exceptions still reach the caller after the connection is
        /// closed.
        /// </summary>
        public DataTable FetchTableById(int InvoiceID)
        {
            string commandText = "EXEC spMfgProcessFlow_Select @InvoiceID";
            DataTable dt = new DataTable();

            if (TryOpenConnection())
            {
                try
                {
                    SqlDataAdapter mySqlDataAdapter = new SqlDataAdapter(commandText, connection);
                    SqlOperation.AddParameter(mySqlDataAdapter, "@InvoiceID", InvoiceID);
                    SqlOperation.Fill(mySqlDataAdapter, dt);
                }
                catch (SqlException sqlEx)
                {
                    WriteEventLog(sqlEx.ToString(), "BulkUpload", 220);
                }
                finally { TryCloseConnection(); }
            }
            return dt;
        }
        public int ExecuteScalarInt(string Company, string FFL)
        {
            int lineNumber = 224;
            string commandSelect = string.Empty;

            // Picks the table to query and the number passed to the log. For example, FFL "110006"
            // reads Mfg_InvoiceHist and logs 232 on failure, while any other value reads
            // Mfg_Invoice and logs 236.
            if (FFL == "110006")
            {
                // The query keeps invoices from the last 30 days with workType other than 'WRP',
                // sorted descending, so the first row holds the highest RollID.
                commandSelect = "SELECT RollID FROM Mfg_InvoiceHist WHERE (Company = @Company ) AND (FFL = @FFL)  AND (InvoiceDate >= GETDATE() - 30) AND workType != 'WRP' ORDER BY RollID DESC";
                lineNumber = 232;
            }
            else
            {
                commandSelect = "SELECT RollID FROM Mfg_Invoice WHERE (Company = @Company ) AND (FFL = @FFL) AND (InvoiceDate >= GETDATE() - 30) AND workType != 'WRP' ORDER BY RollID DESC";
                lineNumber = 236;
            }

            int nResult = -1;
            string s = string.Empty;

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(commandSelect, connection);
                    SqlOperation.AddParameter(cmd, "@Company", Company);
                    SqlOperation.AddParameter(cmd, "@FFL", FFL);
                    // A null or DBNull scalar becomes an empty string, which fails TryParse. In
                    // that case, and when the connection fails or a SqlException occurs, -1 is
                    // returned.
                    s = Convert.ToString(SqlOperation.ExecuteScalar(cmd));
                    int parsed;
                    if (int.TryParse(s, out parsed))
                        nResult = parsed;
                }
                catch (SqlException sqlEx)
                {
                    WriteEventLog(sqlEx.ToString(), "BulkUpload", lineNumber);
                }
                finally { TryCloseConnection(); }
            }
            return nResult;
        }

        /// <summary>
        /// Errors of any type are logged with their full ToString text and are not rethrown.
        /// </summary>
        public void DeleteById(int InvoiceID)
        {
            if (!TryOpenConnection()) return;

            try
            {
                SqlCommand cmd = new SqlCommand("EXEC spMfgProcessFlow_DeleteForInvoice @InvoiceID", connection);
                SqlOperation.AddParameter(cmd, "@InvoiceID", InvoiceID);
                SqlOperation.ExecuteNonQuery(cmd);
            }
            catch (Exception e) { LogProcessErrorMsg(e.ToString(), "BulkUpload", 240); }
            finally { TryCloseConnection(); }
        }

        public void UpdateIdAndValue(int id, int InvoiceID)
        {
            if (!TryOpenConnection()) return;

            try
            {
                // The command text and the name of the first parameter both come from StringTable,
                // so what this statement does is defined there. Only @InvoiceID is named here.
                SqlCommand cmd = new SqlCommand(StringTable.Get(6120), connection);
                SqlOperation.AddParameter(cmd, StringTable.Get(6107), id);
                SqlOperation.AddParameter(cmd, "@InvoiceID", InvoiceID);
                SqlOperation.ExecuteNonQuery(cmd);
            }
            catch (Exception e) { LogProcessErrorMsg(e.ToString(), "BulkUpload", 244); }
            finally { TryCloseConnection(); }
        }
    }
}
