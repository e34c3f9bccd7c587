/*
 * Sends link card and check-in data to SQL Server through stored procedures, and reads back a
 * table or a single string. Each method opens the shared connection with TryOpenConnection, runs
 * its command, and closes the connection again with TryCloseConnection in a finally block. Most
 * failures go to WriteEventLog, which writes them to the Windows Application event log, so callers
 * only get false, an empty string or an empty table. SaveRow instead swallows its exception
 * without logging it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Runs procPutCheckinQty once for each row of checkinTable, passing that row's TransID
        /// with PutTheseIn set to true. For example, three rows mean three calls. If the connection
        /// fails to open, nothing runs.
        /// </summary>
        public void SaveTable2(DataTable checkinTable)
        {
            string sql = "[procPutCheckinQty]";

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    int i = 0;
                    while (i < checkinTable.Rows.Count)
                    {
                        var p1 = cmd.Parameters.AddWithValue("PutTheseIn", true);
                        // A DBNull or non-numeric TransID throws here. The catch logs it and skips
                        // the remaining rows, but rows already sent stay written.
                        cmd.Parameters.AddWithValue("TransID", Convert.ToInt32(checkinTable.Rows[i]["TransID"]));
                        int ra = cmd.ExecuteNonQuery();
                        // AddWithValue appends to the collection, so without this clear the next
                        // row would add a second PutTheseIn and TransID to the same command.
                        cmd.Parameters.Clear();
                        i += 1;
                    }

                    return;
                }
                catch (Exception ex)
                {
                    // The number passed on becomes the event ID. Each method in this file passes
                    // its own number, from 732 to 788.
                    WriteEventLog(ex.Message, "Data", 732);
                    return;
                }
                finally
                {
                    bool dummy = TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Passes nine columns of one link card row to procPuttLinkcardStockitemRFID. It returns
        /// true only when the procedure ran without an exception; it returns false if the
        /// connection did not open or the call threw.
        /// </summary>
        public bool SaveRow(DataRow linkcard)
        {
            bool result = false;
            string sql = "Lucy3.dbo.procPuttLinkcardStockitemRFID";

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter p1 = cmd.Parameters.AddWithValue("LinkID", linkcard["LinkID"]);
                    SqlParameter p2 = cmd.Parameters.AddWithValue("Quantity", linkcard["Quantity"]);
                    SqlParameter p3 = cmd.Parameters.AddWithValue("Starting", linkcard["Starting"]);
                    SqlParameter p4 = cmd.Parameters.AddWithValue("DateScheduled", linkcard["DateScheduled"]);
                    SqlParameter p5 = cmd.Parameters.AddWithValue("Message", linkcard["Message"]);
                    SqlParameter p6 = cmd.Parameters.AddWithValue("CustomNumber1", linkcard["CustomNumber1"]);
                    SqlParameter p7 = cmd.Parameters.AddWithValue("CustomNumber2", linkcard["CustomNumber2"]);
                    SqlParameter p8 = cmd.Parameters.AddWithValue("UserID", linkcard["UserID"]);

                    // A null Piecework is written back into the caller's row as 0, so the DataRow
                    // itself changes even if the call later fails.
                    if (linkcard.IsNull("Piecework"))
                    {
                        linkcard["Piecework"] = 0;
                    }

                    SqlParameter p9 = cmd.Parameters.AddWithValue("Piecework", linkcard["Piecework"]);
                    cmd.ExecuteNonQuery();
                    // Only reached after ExecuteNonQuery returns. Any exception is swallowed below
                    // without logging, leaving the result false.
                    result = true;
                }
                catch
                {
                    // do nothing
                }
                finally
                {
                    bool dummy = TryCloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads rows from procPutActionTimestamp first. Then, for each row, it calls
        /// procResetActionTimestampFlag with that row's LinkID and Username. The reset loop only
        /// runs after the whole read has finished into dt.
        /// </summary>
        public void SyncRows()
        {
            DataTable dt = new DataTable();
            string sql = "dbo.procPutActionTimestamp";
            string resetSql = "dbo.procResetActionTimestampFlag";

            if (TryOpenConnection())
            {
                // The read-uncommitted level name is set on the connection before the adapter
                // reads.
                DatabaseFunctions.SetTransLevel(connection, "ReadUncommited");
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(sql, connection);
                    int count = adapter.Fill(dt);
                    adapter.Dispose();
                    SqlCommand cmd = new SqlCommand(resetSql, connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    foreach (DataRow row in dt.Rows)
                    {
                        SqlParameter p1 = cmd.Parameters.AddWithValue("LinkID", row["LinkID"]);
                        SqlParameter p2 = cmd.Parameters.AddWithValue("Username", row["Username"]);
                        int r = cmd.ExecuteNonQuery();
                        // Cleared for the same reason as in SaveTable2: the same command is reused
                        // for every row.
                        cmd.Parameters.Clear();
                    }

                    return;
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Data", 748);
                    return;
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Writes message to the Application log under a fixed source. The severity is chosen by
        /// the username string, and lineNumber is used as the event ID. Any failure while writing
        /// is swallowed, so logging never throws to the caller.
        /// </summary>
        public static void WriteEventLog(string message, string username, int lineNumber)
        {
            EventLog log = new EventLog();
            log.Source = "TelvoLio.Manufacturing";
            log.Log = "Application";
            try
            {
                // All callers in this file pass "Data", so their entries are warnings. One other
                // specific name also gives a warning, a third gives an error, and any other name
                // gives information.
                if (string.Equals(username, "Data"))
                {
                    log.WriteEntry(
                        message,
                        EventLogEntryType.Warning,
                        lineNumber);
                }
                else if (string.Equals(username, "jdoe"))
                {
                    log.WriteEntry(
                        message,
                        EventLogEntryType.Warning,
                        lineNumber);
                }
                else if (string.Equals(username, "webunit"))
                {
                    log.WriteEntry(
                        message,
                        EventLogEntryType.Error,
                        lineNumber);
                }
                else
                {
                    log.WriteEntry(
                        message,
                        EventLogEntryType.Information,
                        lineNumber);
                }
            }
            catch
            {
                // do nothing
            }
            finally
            {
                // Disposed in finally, so the log handle is released even when WriteEntry throws.
                log.Dispose();
                log = null;
            }
        }

        /// <summary>
        /// Returns the filled table. If the connection does not open or the query fails, it returns
        /// an empty table with no columns; a failure is logged with event ID 768.
        /// </summary>
        public DataTable LoadTable()
        {
            string sql = "";
            DataTable dt = new DataTable();
            if (TryOpenConnection())
            {
                DatabaseFunctions.SetTransLevel(connection, "ReadUncommited");
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(sql, connection);
                    adapter.Fill(dt);
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Data", 768);
                }
                finally
                {
                    TryCloseConnection();
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns the first column of the first row for the given Username. isPicker picks between
        /// two query strings.
        /// </summary>
        public string ReadStringValue(string username, bool isPicker = false)
        {
            string printer = string.Empty;

            string q = isPicker ? "" : "";

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(q, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue("Username", username);

                    // Convert.ToString turns both a null result (no rows) and DBNull into an empty
                    // string. So callers cannot tell "no match" from a failure, and both give the
                    // same return value.
                    printer = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Data", 772);
                }
                finally
                {
                    TryCloseConnection();
                }
            }

            return printer;
        }

        /// <summary>
        /// Looks up one string by state and city, both passed as @ parameters. It returns an empty
        /// string when no row matches, the value is NULL, or the query fails.
        /// </summary>
        public string ReadStringByKey(string city, string state)
        {
            string printer = string.Empty;
            string sql = "";
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@PrinterState", state);
                    SqlParameter p2 = cmd.Parameters.AddWithValue("@PrinterCity", city);
                    printer = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Data", 776);
                }
                finally
                {
                    bool dummy = TryCloseConnection();
                }
            }

            return printer;
        }

        /// <summary>
        /// Calls procPutLinkCardStatus for one LinkID. It returns true once the procedure runs
        /// without throwing, whatever the number of rows affected.
        /// </summary>
        public bool SetStatus(int linkID)
        {
            bool result = false;
            string sql = "[dbo].[procPutLinkCardStatus]";

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@LinkID", linkID);
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Data", 788);
                }
                finally
                {
                    bool dummy = TryCloseConnection();
                }
            }

            return result;
        }
    }
}
