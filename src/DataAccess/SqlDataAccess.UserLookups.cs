/*
 * Partial data-access class in which every method opens the shared connection with
 * TryOpenConnection, runs one SQL text (usually taken from Queries.GetDefaultQueryValue by number)
 * and closes the connection in a finally block, whether the call succeeded or failed. Failures are
 * caught and passed to WriteEventLog or DALHelper.ShowErrors instead of being rethrown, so callers
 * get a neutral value: an empty table, an empty string, zero or false. If the connection cannot be
 * opened, the query is skipped and that neutral value is returned straight away. Some methods
 * first switch the open connection to Queries.DatabaseName.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess {
    #region Current Version 
    internal sealed partial class SqlDataAccess : IDisposable {
        /// <summary>
        /// Runs the same command once per row, binding that row's SerialNumber and its
        /// Queries.NoFrameKitReceiver column (converted to Int32). The result is true for an empty
        /// table. For a non-empty table it is false if the connection does not open or if the first
        /// row fails, and true once any row has completed.
        /// </summary>
        public Boolean SaveTable(DataTable dt) {
            Boolean flag = dt.Rows.Count <= 0;
            String str = Queries.GetDefaultQueryValue(58);
            if (TryOpenConnection()) {
                try {
                    SqlCommand command = new SqlCommand(str, this.connection);
                    Int32 num = 0;
                    while (num < dt.Rows.Count) {
                        // Resetting here means a failure on this row leaves flag false only if no
                        // earlier row has already set it to true.
                        flag = dt.Rows.Count <= 0;
                        command.Parameters.AddWithValue("@SerialNumberToSearch", dt.Rows[num]["SerialNumber"]);
                        command.Parameters.AddWithValue("@PartNumber", Convert.ToInt32(dt.Rows[num][Queries.NoFrameKitReceiver]));
                        Int32 rowsAffected = command.ExecuteNonQuery();
                        // Clears the parameters so the same command object can be rebound for the
                        // next row without duplicate parameter names.
                        while (command.Parameters.Count > 0) {
                            command.Parameters.RemoveAt(0);
                        }
                        flag = dt.Rows.Count > 0;
                        num += 1;
                    }
                } catch (Exception exception) {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 64);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns 0 if the connection does not open or a SqlException is logged.
        /// </summary>
        public Int32 GetIntValue() {
            String str = Queries.GetDefaultQueryValue(77);
            Int32 num = 0;
            if (TryOpenConnection()) {
                try {
                    SqlCommand command = new SqlCommand(str, this.connection);
                    command.Parameters.AddWithValue("@ResultValue", 0);
                    Object result = command.ExecuteScalar();
                    // A null scalar becomes "", and Int32.Parse("") throws a FormatException. This
                    // catch does not handle that exception, so it reaches the caller after the
                    // finally block has closed the connection.
                    String str2 = result == null ? null : result.ToString();
                    num = Int32.Parse(str2 == null ? "" : str2);
                } catch (SqlException exception) {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 80);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return num;
        }
        /// <summary>
        /// Fills a table from query 87, filtered by the keyword. On a logged SqlException, the
        /// table comes back empty or with whatever rows were read before the failure.
        /// </summary>
        public DataTable LoadTable(String searchKeyword) {
            String   str   = Queries.GetDefaultQueryValue(87);
            DataTable table = new DataTable();
            if (TryOpenConnection()) {
                try {
                    SqlDataAdapter dataAdapte = new SqlDataAdapter();
                    dataAdapte.SelectCommand = new SqlCommand(str, this.connection);
                    dataAdapte.SelectCommand.Parameters.AddWithValue("@SearchKeyWord", searchKeyword);
                    dataAdapte.Fill(table);
                } catch (SqlException exception) {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 96);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return table;
        }

        /// <summary>
        /// Returns the single value the query yields for this user name and email pair, or
        /// String.Empty if the connection does not open or an error is reported.
        /// </summary>
        public String QueryStringByTwoKeys(String userName, String email) {
            String   empty   = String.Empty;
            String   str2   = Queries.GetDefaultQueryValue(99);
            if (TryOpenConnection()) {
                try {
                    SqlCommand command = new SqlCommand(str2, this.connection);
                    command.Parameters.AddWithValue("@Email"   , email);
                    command.Parameters.AddWithValue("@UserName", userName);
                    // Convert.ToString turns a null or DBNull scalar into an empty string, so a
                    // lookup with no match also yields "". The finally block still closes the
                    // connection after this return.
                    return Convert.ToString(command.ExecuteScalar());
                } catch (Exception exception) {
                    DALHelper.ShowErrors(exception.ToString(), Queries.TransactionCheckAndIssue, 112);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return empty;
        }

        /// <summary>
        /// Same pattern as QueryStringByTwoKeys with a single key bound to the parameter name
        /// shown.
        /// </summary>
        public String QueryStringByKey(String userName) {
            String  empty = String.Empty;
            String  str2 = Queries.GetDefaultQueryValue(112);
            
            if (TryOpenConnection()) {
                try {
                    SqlCommand command = new SqlCommand(str2, this.connection);
                    command.Parameters.AddWithValue("@c31e7ebf1336ca8390be4c7681c775936", userName);
                    return Convert.ToString(command.ExecuteScalar());
                } catch (Exception exception) {
                    DALHelper.ShowErrors(exception.ToString(), Queries.TransactionCheckAndIssue, 128);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return empty;
        }

        /// <summary>
        /// Looks up a single string by email. Errors go to DALHelper.ShowErrors instead of the
        /// event log.
        /// </summary>
        public String QueryStringByValue(String email) {
            String   empty = String.Empty;
            String   str2  = Queries.GetDefaultQueryValue(127);
            if (TryOpenConnection()) {
                try {
                    SqlCommand command = new SqlCommand(str2, this.connection);
                    command.Parameters.AddWithValue("@Email", email);
                    return Convert.ToString(command.ExecuteScalar());
                } catch (Exception exception) {
                    DALHelper.ShowErrors(exception.ToString(), Queries.TransactionCheckAndIssue, 144);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return empty;
        }
        /// <summary>
        /// Unfiltered fill of query 145. Only SqlException is caught here.
        /// </summary>
        public DataTable LoadDefaultTable() {
            String   str   = Queries.GetDefaultQueryValue(145);
            DataTable table = new DataTable();
            if (TryOpenConnection()) {
                try {
                    SqlDataAdapter dataAdapte = new SqlDataAdapter();
                    dataAdapte.SelectCommand = new SqlCommand(str, this.connection);
                    dataAdapte.Fill(table);
                } catch (SqlException exception) {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 160);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return table;
        }
        public DataTable LoadTableFresh()
        {
            String   str   = Queries.GetDefaultQueryValue(281);
            DataTable table = new DataTable();
            if (TryOpenConnection())
            {
                // Switches the already open connection to the configured database before the query
                // is built, so query 281 runs there. This call sits outside the try block.
                this.connection.ChangeDatabase(Queries.DatabaseName);
                try
                {
                    SqlDataAdapter dataAdapte = new SqlDataAdapter();
                    dataAdapte.SelectCommand = new SqlCommand(str, this.connection);
                    dataAdapte.Fill(table);
                }
                catch (Exception exception)
                {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 160);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
            return table;
        }

        public String GetStringById(Int32 id) {
            String empty = String.Empty;
            String str2 = Queries.GetDefaultQueryValue(355);
            if (TryOpenConnection()) {
                this.connection.ChangeDatabase(Queries.DatabaseName);
                try {
                    SqlCommand command = new SqlCommand(str2, this.connection);
                    command.Parameters.AddWithValue("@PartNumber", id);
                    return Convert.ToString(command.ExecuteScalar());
                } catch (Exception exception) {
                    DALHelper.ShowErrors(exception.ToString(), Queries.TransactionCheckAndIssue, 384);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                }
            }
            return empty;
        }

        /// <summary>
        /// Runs caller-supplied SQL with all four parameters always bound, using 0 and "" when they
        /// are not given. The SQL text may reference any of them. The cleanup in finally also runs
        /// after a failed fill, so a partly filled table is still trimmed.
        /// </summary>
        public DataTable FillPagedTable(String sql, Int32 firstNumber = 0, Int32 secondNumber = 0, String firstText = "", String secondText = "", Boolean changeDatabase = false) {
            DataTable table = new DataTable();
            if (TryOpenConnection()) {
                if (changeDatabase) {
                    this.connection.ChangeDatabase(Queries.DatabaseName);
                }
                try {
                    SqlDataAdapter dataAdapte = new SqlDataAdapter();
                    dataAdapte.SelectCommand = new SqlCommand(sql, this.connection);
                    dataAdapte.SelectCommand.Parameters.AddWithValue(Queries.FirstNumberParameter, firstNumber);
                    dataAdapte.SelectCommand.Parameters.AddWithValue(Queries.SecondNumberParameter, secondNumber);
                    dataAdapte.SelectCommand.Parameters.AddWithValue(Queries.FirstTextParameter, firstText);
                    dataAdapte.SelectCommand.Parameters.AddWithValue(Queries.SecondTextParameter, secondText);
                    dataAdapte.Fill(table);
                } catch (Exception exception) {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 400);
                } finally {
                    Boolean flag2 = TryCloseConnection();
                    Int32 num = 0;
                    // Delete only marks a row as Deleted and keeps it in Rows until AcceptChanges,
                    // so indexing by num stays valid. For example, with 3 rows where row 1 has a
                    // null first column, all three are visited and 2 remain after AcceptChanges.
                    // If the fill produced no rows, the loop does not run.
                    while (num < table.Rows.Count) {
                        if (table.Rows[num].IsNull(0)) {
                            table.Rows[num].Delete();
                        }
                        num += 1;
                    }
                    table.AcceptChanges();
                }
            }
            return table;
        }

        /// <summary>
        /// Fills the caller's SQL without parameters and drops rows whose first column is null, the
        /// same way as FillPagedTable.
        /// </summary>
        public DataTable FillTableCopied(Boolean copy, String sql) {
            DataTable table = new DataTable();
            if (TryOpenConnection()) {
                try {
                    SqlDataAdapter dataAdapte = new SqlDataAdapter();
                    dataAdapte.SelectCommand = new SqlCommand(sql, this.connection);
                    dataAdapte.Fill(table);
                } catch (Exception exception) {
                    WriteEventLog(exception.ToString(), Queries.TransactionCheckAndIssue, 416);
                } finally {
                    TryCloseConnection();
                    Int32 num = 0;
                    while (num < table.Rows.Count) {
                        if (table.Rows[num].IsNull(0)) {
                            table.Rows[num].Delete();
                        }
                        num += 1;
                    }
                    table.AcceptChanges();
                }
            }
            // Copy returns a new DataTable with the same schema and rows, so the caller gets a
            // table separate from the one filled here. An unopened connection still yields an
            // empty table, or a copy of it.
            if (copy) {
                return table.Copy();
            }
            return table;
        }
    }
    #endregion
}
