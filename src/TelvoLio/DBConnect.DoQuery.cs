/*
 * Runs SQL commands over the `connection` field shared across this partial `DBConnect` class. Each
 * method opens the connection with `TryOpen`, builds a `SqlCommand` on it, executes it, and calls
 * `CloseConnection` in a `finally` block, so the connection is closed whether execution succeeds
 * or throws. Most methods show errors in a `MessageBox`, but `DoUpdateConsignment` and
 * `DoStoredProc` discard them. `Update4473Row` builds its UPDATE text from a `DataRow`'s columns,
 * `GetBackupTime` reads one scalar and reshapes it, and the remaining methods run caller-supplied
 * SQL with fixed parameter names. Several methods first switch to `master` when `para_bool` is
 * true.
 */
#region Uses

using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

#endregion

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        #region Methods

        /// <summary>
        ///     This function updates a special row 4473_History_Special to contain SQL Parameters
        /// </summary>
        /// <param name="row">The row containing the information to update</param>
        /// <param name="where">The column used in the SQL WHERE clause when writing this data to the table</param>
        /// <param name="codeMessage">Optional message to show what code calls this function</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c></returns>
        public bool Update4473Row(DataRow row, string where, string codeMessage = "")
        {
            // Stays false unless the command runs without throwing, and also when `TryOpen` fails.
            var returnValue = false;
            if (TryOpen())
            {
                try
                {
                    var update4473RowCommand = new SqlCommand();
                    update4473RowCommand.Connection = connection;
                    var query = new StringBuilder();
                    query.Append("UPDATE TelvoLio.dbo.[4473_History_Special] SET ");
                    // Starts at column index 5, so the first five columns are never written.
                    // Example: with 8 columns and `where` at index 6, SET covers only columns 5
                    // and 7.
                    for (var x = 5; x < row.Table.Columns.Count; x++)
                    {
                        var columnName = row.Table.Columns[x].ColumnName;
                        // `string.Equals` is ordinal and case-sensitive. The key column is left
                        // out of SET and used only in the WHERE clause.
                        if (!string.Equals(columnName, where))
                        {
                            // the last column written needs no comma
                            if (Utility.IsLastSetColumn(row.Table, x, where))
                                query.Append(string.Format("{0} = @{0}", columnName));
                            else
                                query.Append(string.Format("{0} = @{0},", columnName));

                            // Values go in as parameters, but column names are spliced straight
                            // into the SQL text.
                            update4473RowCommand.Parameters.AddWithValue(columnName, row[columnName]);
                        }
                    }

                    // Example: `where` = "Serial" appends " WHERE Serial = @Serial".
                    query.Append(string.Format(" WHERE {0} = @{0}", where));
                    // `Columns[where]` returns null for an unknown name, so reading `ColumnName`
                    // throws. That lands in the catch block, which shows a message and returns
                    // false.
                    update4473RowCommand.Parameters.AddWithValue(where, row[row.Table.Columns[where].ColumnName]);
                    update4473RowCommand.CommandText = query.ToString();
                    // The scalar result of an UPDATE is discarded. Success means only that nothing
                    // threw, even if no row matched.
                    update4473RowCommand.ExecuteScalar();
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    returnValue = false;
                }
                finally
                {
                    // The result of `CloseConnection` is not checked, and the method's return
                    // value does not depend on it.
                    var success = CloseConnection();
                }
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        ///     Function to get the backup time
        /// </summary>
        /// <returns>The backup time</returns>
        public string GetBackupTime()
        {
            // The query text and the values below come from shared constant classes.
            var query = FLAT_VALUES.DbConnect.Queries.GetBackupTime;
            var returnValue = string.Empty;
            if (TryOpen())
            {
                try
                {
                    var doSelectCommand = new SqlCommand(query, connection);
                    doSelectCommand.Parameters.AddWithValue(DB_CONSTANTS.REGEDIT_PATH_ROOT_DIR,
                        FLAT_VALUES.DbConnect.GetRootDirParam);

                    // `Convert.ToString` turns a null or `DBNull` result into an empty string.
                    // That skips the reformat below, so the method returns empty.
                    returnValue = Convert.ToString(doSelectCommand.ExecuteScalar());

                    //Now that we have the date, we have to reformat
                    if (returnValue.Length > 3)
                    {
                        var restorePath = returnValue;

                        // The reformat needs at least three pieces, and the third must be long
                        // enough for `Substring`. Otherwise it throws, and `returnValue` keeps the
                        // raw scalar because it was assigned before the exception.
                        var arrayString = restorePath.Split(
                            new[] {FLAT_VALUES.DbConnect.FileLocationArrayDelimiter});

                        // Joins piece 0, a dash, piece 1, and four characters of piece 2 taken
                        // from the trim index. Example: with pieces "A", "B", "xxWXYZ" and a start
                        // index of 2, the result is "A" + DASH + "B" + "WXYZ".
                        returnValue = arrayString[0] + DB_CONSTANTS.DASH + arrayString[1] +
                                      arrayString[2].Substring(FLAT_VALUES.DbConnect.FileLocationTrimStartIndex, 4);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    var success = CloseConnection();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Sets `IsReturned` on the `Consignment` row whose `id` equals `fid`. Nothing is returned
        /// and nothing is reported, so callers cannot tell whether the update happened.
        /// </summary>
        public void DoUpdateConsignment(int fid, string disDate)
        {
            if (TryOpen())
            {
                try
                {
                    // The USE line switches this connection's database to TelvoLio before the
                    // UPDATE runs.
                    const string updateConsignmentQuery = @"
                    USE TelvoLio
                    UPDATE Consignment
                    SET IsReturned = @IsReturned
                    WHERE id = @id";

                    var updateConsignmentCommand =
                        new SqlCommand(updateConsignmentQuery, connection);

                    // The date parameter is typed `DateTime2`; its name comes from
                    // `DIS_DATE_COLUMN_NAME`.
                    var disDateParam = updateConsignmentCommand.Parameters.Add(
                        new SqlParameter(DB_CONSTANTS.DIS_DATE_COLUMN_NAME, SqlDbType.DateTime2));
                    // `Convert.ToDateTime` parses with the current culture, and an unparseable
                    // string throws `FormatException`.
                    updateConsignmentCommand.Parameters[DB_CONSTANTS.DIS_DATE_COLUMN_NAME].Value =
                        Convert.ToDateTime(disDate);

                    var idParam = updateConsignmentCommand.Parameters.AddWithValue(@"id", fid);

                    // Any failure here, including the date parse above, falls into the empty catch
                    // and ends silently.
                    updateConsignmentCommand.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    var success = CloseConnection();
                }
            }
        }

        public void DoUpdate(string query, int para_int_1 = 0, string para_string_1 = "", bool para_bool = false)
        {
            if (TryOpen())
            {
                try
                {
                    if (para_bool)
                    {
                        // `ChangeDatabase` switches this connection, so unqualified names in
                        // `query` resolve in `master`.
                        connection.ChangeDatabase("master");
                    }

                    var doUpdateCommand = new SqlCommand(query, connection);
                    doUpdateCommand.Parameters.AddWithValue("@para_1", para_int_1);

                    doUpdateCommand.Parameters.AddWithValue("@para_1_string", para_string_1);

                    doUpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // `ex.ToString()` shows the exception type, message and stack trace, not just
                    // the message.
                    MessageBox.Show(ex.ToString(), DB_CONSTANTS.CONNECTION_LOST_TITLE, MessageBoxButtons.OK);
                }
                finally
                {
                    var success = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Binds two int and two string parameters, which keep their defaults when the caller omits
        /// them.
        /// </summary>
        public void DoQuery(string query
            , bool para_bool = false
            , int para_int_1 = 0
            , int para_int_2 = 0
            , string para_string_1 = ""
            , string para_string_2 = ""
            , int Timeout = 600)
        {
            if (TryOpen())
            {
                try
                {
                    if (para_bool)
                    {
                        connection.ChangeDatabase("master");
                    }

                    var doQueryCommand = new SqlCommand(query, connection);
                    doQueryCommand.Parameters.AddWithValue("@para_1", para_int_1);

                    doQueryCommand.Parameters.AddWithValue("@para_2", para_int_2);

                    doQueryCommand.Parameters.AddWithValue("@para_1_string", para_string_1);

                    doQueryCommand.Parameters.AddWithValue("@para_2_string", para_string_2);

                    // `CommandTimeout` is in seconds, so the default 600 allows ten minutes, and 0
                    // waits without limit.
                    doQueryCommand.CommandTimeout = Timeout;

                    doQueryCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), DB_CONSTANTS.CONNECTION_LOST_TITLE, MessageBoxButtons.OK);
                }
                finally
                {
                    var success = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Takes up to six parameters, always binding all six (unused ones keep their defaults). It
        /// never switches database and keeps the default command timeout.
        /// </summary>
        public void DoQuery(string query
            , int para_int_1 = 0
            , int para_int_2 = 0
            , string para_string_1 = ""
            , string para_string_2 = ""
            , string para_string_3 = ""
            , string para_string_4 = "")
        {
            if (TryOpen())
            {
                try
                {
                    var doQueryCommand = new SqlCommand(query, connection);
                    doQueryCommand.Parameters.AddWithValue("@para_1", para_int_1);

                    doQueryCommand.Parameters.AddWithValue("@para_2", para_int_2);

                    doQueryCommand.Parameters.AddWithValue("@para_1_string", para_string_1);

                    doQueryCommand.Parameters.AddWithValue("@para_2_string", para_string_2);

                    doQueryCommand.Parameters.AddWithValue("@para_3_string", para_string_3);

                    doQueryCommand.Parameters.AddWithValue("@para_4_string", para_string_4);

                    doQueryCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), DB_CONSTANTS.CONNECTION_LOST_TITLE, MessageBoxButtons.OK);
                }
                finally
                {
                    var success = CloseConnection();
                }
            }
        }

        /// <summary>
        /// No parameters are bound, so `query` must not reference any `@` names.
        /// </summary>
        public void DoQuery(string query, int Timeout = 600, bool para_bool = false)
        {
            if (TryOpen())
            {
                try
                {
                    if (para_bool)
                    {
                        connection.ChangeDatabase("master");
                    }

                    var doQueryCommand = new SqlCommand(query, connection);

                    doQueryCommand.CommandTimeout = Timeout;

                    doQueryCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), DB_CONSTANTS.CONNECTION_LOST_TITLE, MessageBoxButtons.OK);
                }
                finally
                {
                    var success = CloseConnection();
                }
            }
        }

        /// <summary>
        /// The `StoredProc` string runs as plain command text because `CommandType` is not changed.
        /// A call must therefore be valid as a SQL batch.
        /// </summary>
        public void DoStoredProc(bool para_bool, string StoredProc, int Timeout = 600)
        {
            if (TryOpen())
            {
                try
                {
                    if (para_bool)
                    {
                        connection.ChangeDatabase("master");
                    }

                    var doQueryCommand = new SqlCommand(StoredProc, connection);

                    doQueryCommand.CommandTimeout = Timeout;

                    // Exceptions are caught and discarded, so callers get no sign of failure.
                    doQueryCommand.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    var success = CloseConnection();
                }
            }
        }

        #endregion
    }
}
