/*
 * Wraps SQL Server stored-procedure calls for a Windows Forms app and returns tables, strings,
 * ints or success flags, reporting failures in message boxes rather than throwing. Every operation
 * runs the same cycle: TryOpenConnection builds a new SqlConnection from the string table into the
 * shared field m_conSql and opens it, the command or adapter runs on that field, and a finally
 * block calls CloseDatabase to close and dispose it. Because each open replaces the field, calls
 * on one instance must not overlap. A method that calls another public method mid-operation leaves
 * the field pointing at the inner call's connection. On failure, methods return an empty
 * DataTable, an empty string, 0 or false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PdfExport
{
    /// <summary>
    /// Owns a single connection field that is reopened per call. Callers create it, call any number
    /// of operations one after another, and dispose it.
    /// </summary>
    internal sealed class SqlDataAccess : IDisposable
    {
        #region "Private Declarations"
        /// <summary>
        /// Holds the connection of the current or most recent operation. TestConnection,
        /// TryOpenConnection and the constructor each replace it with a fresh instance, so nothing
        /// else should keep a reference to it across calls.
        /// </summary>
        private SqlConnection m_conSql;

        /// <summary>
        /// Set once Dispose2 has run, so a second Dispose does not close the connection again.
        /// </summary>
        private bool _isDisposed = false;

        #endregion
        /// <summary>
        /// Creates the connection object but does not open it. The first operation replaces it
        /// anyway.
        /// </summary>
        public SqlDataAccess()
        {
            GetConnection();
        }

        /// <summary>
        /// Uses the same string-table entry for the connection string as TryOpenConnection and
        /// TestConnection.
        /// </summary>
        private void GetConnection()
        {
            m_conSql = new SqlConnection(StringTable.Get(1605));
        }

        /// <summary>
        /// Opens a new connection and reports whether that worked. On success the open connection
        /// stays in m_conSql until Dispose closes it or the next operation replaces it. Only
        /// SqlException is caught and shown with its full text, so other exceptions from Open reach
        /// the caller.
        /// </summary>
        public bool TestConnection()
        {
            m_conSql = new SqlConnection(StringTable.Get(1605));
            try
            {
                m_conSql.Open();
                return (0 == 0);
            }
            catch (SqlException e)
            {
                Global.ShowStyledMessageBox(e.ToString(), "WARNING - CRITICAL ERROR", ResourceBlob.ReadInt32(256));

                return (0 == 1);
            }
        }

        /// <summary>
        /// Gate that every data method calls before touching m_conSql. It returns true with an open
        /// connection, or false after possibly showing a message. No other exception type is caught
        /// here.
        /// </summary>
        private bool TryOpenConnection()
        {
            m_conSql = new SqlConnection(StringTable.Get(1605));
            try
            {
                m_conSql.Open();

                return (0 == 0);
            }
            catch (SqlException e)
            {
                // Chooses the message from the server error number.
                int errorNumber = e.Number;

                // A nonzero number shows a message only when it matches the one number read from
                // the resource blob. Any other nonzero number returns false silently. Number 0
                // takes the else branch and shows a different string-table message.
                if (errorNumber != 0)
                {
                    if (errorNumber == ResourceBlob.ReadInt32(268))
                    {
                        MessageBox.Show(StringTable.Get(1979));
                    }
                }
                else
                {
                    MessageBox.Show(StringTable.Get(1882));
                }

                return (0 == 1);
            }
        }

        #region "Dispose Pattern"

        /// <summary>
        /// Closes the connection to the database.
        /// </summary>
        protected void Dispose2(bool disposing)
        {
            // The flag is set even when disposing is false, so a later Dispose(true) would then
            // skip closing the connection.
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    m_conSql.Close();
                }
            }
            this._isDisposed = (0 == 0);
        }

        /// <summary>
        /// Called from every finally block. It closes and then disposes the current m_conSql, so
        /// the next operation needs TryOpenConnection to create a new one. Only SqlException is
        /// turned into a message and a false result. No caller shown uses that result.
        /// </summary>
        private bool CloseDatabase()
        {
            try
            {
                m_conSql.Close();
                m_conSql.Dispose();
                return true;
            }
            catch (SqlException e)
            {
                Global.ShowStyledMessageBox(e.Message, StringTable.Get(271), ResourceBlob.ReadInt32(284));
                return false;
            }
        }

        /// <summary>
        /// Closes m_conSql through Dispose2 and skips finalization. Calling it twice only closes
        /// once.
        /// </summary>
        public void Dispose()
        {
            Dispose2(0 == 0);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Runs a procedure with fixed typed parameters and returns its first result set, minus
        /// rows whose first column is null. If opening fails, the empty table is returned without
        /// any query.
        /// </summary>
        public DataTable ExecuteQuery(string storedProcedure, double merchantId = 0.0, double filterAmount = 0.0, int customerNo = 0)
        {
            DataTable dt = new DataTable();

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    // The adapter opens no connection of its own here, because m_conSql is already
                    // open from TryOpenConnection.
                    da.SelectCommand = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    // Parameters are typed explicitly (Int, Float), so the double arguments are
                    // sent as SQL float and the procedure must declare these three names.
                    da.SelectCommand.Parameters.Add("@CustomerNo", SqlDbType.Int).Value = customerNo;
                    da.SelectCommand.Parameters.Add("@MerchantID", SqlDbType.Float).Value = merchantId;
                    da.SelectCommand.Parameters.Add("@FilterAmount", SqlDbType.Float).Value = filterAmount;

                    da.Fill(dt);
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(296));
                }
                finally
                {
                    // The connection is closed before the row cleanup, which works only on the
                    // in-memory table.
                    bool blnCloseDatabase = CloseDatabase();

                    // Rows filled by the adapter start unchanged, so Delete only marks them and
                    // the indexes stay stable during the loop. For example, with 3 rows where row
                    // 1 has a null first column, row 1 is marked and all 3 indexes are still
                    // visited. If Fill failed before adding columns, Rows.Count is 0 and IsNull(0)
                    // is never called.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i].IsNull(0))
                        {
                            dt.Rows[i].Delete();
                        }
                    }
                    // Actually removes the rows marked Deleted above and resets every other row to
                    // Unchanged.
                    dt.AcceptChanges();
                }
            }
            return dt;
        }

        /// <summary>
        /// Loads a table from a fixed procedure taken from the string table, passing id as its
        /// single parameter. The parameter type is inferred from the int.
        /// </summary>
        public DataTable LoadTableById(int id)
        {
            DataTable dt = new DataTable();
            string strStoredProcedure = StringTable.Get(2120);

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    da.SelectCommand.Parameters.AddWithValue(StringTable.Get(2219), id);

                    da.Fill(dt);
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(312));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
            return dt;
        }

        /// <summary>
        /// Same pattern as ExecuteQuery, but with customer, card type and sort parameters and no
        /// null-row filtering. Empty-string defaults are still sent as empty strings, not as null.
        /// </summary>
        public DataTable ExecuteStoredProcedure(string storedProcedure, int customerNo = 0, int cardType = 0, string sortColumn = "", string sortOrder = "")
        {
            DataTable dt = new DataTable();

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    da.SelectCommand.Parameters.Add("@CustomerNo", SqlDbType.Int).Value = customerNo;

                    da.SelectCommand.Parameters.Add("@CardType", SqlDbType.Int).Value = cardType;
                    da.SelectCommand.Parameters.AddWithValue("@SortColumn", sortColumn);
                    da.SelectCommand.Parameters.AddWithValue("@SortOrder", sortOrder);

                    da.Fill(dt);
                }
                catch (Exception e)
                {
                    // The procedure name is appended to the exception text so the message shows
                    // which call failed.
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(316));
                }
                finally
                {
                    CloseDatabase();
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns the first column of the first row of the procedure's result as text.
        /// Convert.ToString turns both a missing result (null) and DBNull into an empty string, so
        /// an empty return can mean no row, a null value, a failure to open or an error.
        /// </summary>
        public string ExecuteStoredProcedureString(string storedProcedure, bool returnString, int customerNo = 0, int cardType = 0, string sortColumn = "", string sortOrder = "")
        {
            string strReturnVal = string.Empty;

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);

                    strReturnVal = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(320));
                }
                finally
                {
                    CloseDatabase();
                }
            }

            return strReturnVal;
        }

        /// <summary>
        /// Runs a procedure for its side effects with the four common parameters. Errors are shown
        /// but not returned, so the caller cannot tell success from failure.
        /// </summary>
        public void ExecuteNonQuery(string storedProcedure, int customerNo = 0, int cardType = 0, string sortColumn = "", string sortOrder = "")
        {
            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(324));
                }
                finally
                {
                    CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Adds three more string parameters whose names come from the string table. Any exception
        /// is discarded without a message, so the caller gets no sign of failure.
        /// </summary>
        public void ExecuteNonQuery(string storedProcedure, int customerNo = 0, int cardType = 0, string sortColumn = "", string sortOrder = "", string extraValue1 = "", string extraValue2 = "", string extraValue3 = "")
        {
            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);
                    cmd.Parameters.AddWithValue(StringTable.Get(1129), extraValue1);
                    cmd.Parameters.AddWithValue(StringTable.Get(2224), extraValue2);
                    cmd.Parameters.AddWithValue(StringTable.Get(2251), extraValue3);

                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Despite the name, the result is the affected-row count from ExecuteNonQuery, not a
        /// selected value. ADO.NET reports -1 when the procedure produces no row count, and 0 is
        /// returned after an error or a failed open.
        /// </summary>
        public int ExecuteScalarInt(string storedProcedure, int customerNo = 0, int cardType = 0, string sortColumn = "", string sortOrder = "")
        {
            int intReturnVal = 0;

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);

                    intReturnVal = cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(332));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }

            return intReturnVal;
        }

        /// <summary>
        /// Passes eight strings and one int to the given procedure under parameter names taken from
        /// the string table. Nothing is returned, and errors appear only as a message box.
        /// </summary>
        public void SaveRecord(string storedProcedure, string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8, int intValue)
        {
            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue(StringTable.Get(1219), value1);
                    cmd.Parameters.AddWithValue(StringTable.Get(1238), value2);
                    cmd.Parameters.AddWithValue(StringTable.Get(1253), value3);
                    cmd.Parameters.AddWithValue(StringTable.Get(1262), value4);
                    cmd.Parameters.AddWithValue(StringTable.Get(1273), value5);
                    cmd.Parameters.AddWithValue(StringTable.Get(1280), value6);
                    cmd.Parameters.AddWithValue(StringTable.Get(1301), value7);
                    cmd.Parameters.AddWithValue(StringTable.Get(1324), value8);
                    cmd.Parameters.AddWithValue(StringTable.Get(1337), intValue);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(336));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Like the common four-parameter call, plus an option id and one extra string under
        /// string-table names. The extra string uses the same name entry as the extended
        /// ExecuteNonQuery overload.
        /// </summary>
        public void SaveRecord(string storedProcedure, int customerNo = 0, int cardType = 0, int optionId = 0, string sortColumn = "", string sortOrder = "", string extraValue1 = "")
        {
            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue(StringTable.Get(1358), optionId);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);
                    cmd.Parameters.AddWithValue(StringTable.Get(1129), extraValue1);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(340));
                }
                finally
                {
                    CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Runs the procedure and parses its scalar result as an int.
        /// </summary>
        public int SaveRecordAndGetId(string storedProcedure, bool returnId = false, int customerNo = 0, int cardType = 0, int optionId = 0, string sortColumn = "", string sortOrder = "", string extraValue1 = "")
        {
            int intReturnVal = 0;

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue(StringTable.Get(1358), optionId);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);
                    cmd.Parameters.AddWithValue(StringTable.Get(1129), extraValue1);

                    // ExecuteScalar returning null (no rows) throws on ToString. DBNull gives an
                    // empty string that fails to parse. Both land in the catch and yield 0. A
                    // scalar of 42 becomes "42" and then 42.
                    intReturnVal = Convert.ToInt32(cmd.ExecuteScalar().ToString());
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + storedProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(348));
                    // The finally block still runs before this return, so the connection is closed
                    // on the error path too.
                    return intReturnVal;
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
                return intReturnVal;
            }
            return intReturnVal;
        }

        /// <summary>
        /// Stores a file through a fixed procedure and returns true only when the procedure reports
        /// at least one affected row. A procedure that reports no row count yields -1 here, which
        /// also counts as false.
        /// </summary>
        public bool SaveFile(string fileKey, string fileName, byte[] fileData, string fileType, string userName)
        {
            bool blnSuccessfulReturnVal = false;
            string strStoredProcedure = StringTable.Get(2278);

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    cmd.Parameters.AddWithValue(StringTable.Get(2518), fileKey);
                    cmd.Parameters.AddWithValue(StringTable.Get(2529), fileName);
                    // Typed as VarBinary so the byte array is sent as binary data, not inferred
                    // from its value.
                    cmd.Parameters.Add(StringTable.Get(2546), SqlDbType.VarBinary).Value = fileData;
                    cmd.Parameters.AddWithValue(StringTable.Get(2557), fileType);
                    cmd.Parameters.AddWithValue(StringTable.Get(2574), userName);

                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        blnSuccessfulReturnVal = true;
                    }
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + strStoredProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(368));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
            return blnSuccessfulReturnVal;
        }

        /// <summary>
        /// Updates a file record's status through a fixed procedure. It succeeds on the same rule
        /// as SaveFile, requiring at least one affected row.
        /// </summary>
        public bool SetFileStatus(string recordId, string fileKey, string status, string userName)
        {
            bool blnSuccessfulReturnVal = false;
            string strStoredProcedure = StringTable.Get(2583);

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    cmd.Parameters.AddWithValue(StringTable.Get(2783), recordId);
                    cmd.Parameters.AddWithValue(StringTable.Get(2518), fileKey);
                    cmd.Parameters.AddWithValue(StringTable.Get(2804), status);
                    cmd.Parameters.AddWithValue(StringTable.Get(2813), userName);

                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        blnSuccessfulReturnVal = true;
                    }
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString() + StringTable.Get(1112) + strStoredProcedure, StringTable.Get(271), ResourceBlob.ReadInt32(384));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
            return blnSuccessfulReturnVal;
        }

        /// <summary>
        /// Copies every row of dtData into the server table named by dtData.TableName. With no
        /// column mappings set, SqlBulkCopy matches columns by ordinal, so the DataTable's column
        /// order must match the destination's.
        /// </summary>
        public bool BulkInsert(DataTable dtData)
        {
            bool blnSuccessfulReturnVal = false;
            if (TryOpenConnection() == true)
            {
                using (SqlBulkCopy sbc = new SqlBulkCopy(m_conSql))
                {
                    sbc.DestinationTableName = dtData.TableName;
                    try
                    {
                        sbc.WriteToServer(dtData);
                        blnSuccessfulReturnVal = (0 == 0);
                    }
                    catch (Exception e)
                    {
                        // The error message embeds the whole table as text, so its size grows with
                        // the rows being inserted.
                        Global.ShowStyledMessageBox("Error: " + FormatTableAsText(dtData) + " -> " + e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(396));
                    }
                    finally
                    {
                        // Runs before the using block disposes the SqlBulkCopy, so the connection
                        // is already closed when the copier is released.
                        CloseDatabase();
                    }
                }
            }
            return blnSuccessfulReturnVal;
        }

        /// <summary>
        /// Writes the pending changes in dtData back to the table of the same name.
        /// SqlCommandBuilder derives INSERT, UPDATE and DELETE commands from the schema of the
        /// SELECT, and the adapter picks one per row from its RowState.
        /// </summary>
        public bool UpdateTable(DataTable dtData)
        {
            bool blnSuccessfulReturnVal = false;
            if (TryOpenConnection() == true)
            {
                try
                {
                    // The table name is used exactly as it appears in dtData.TableName to build
                    // the SELECT text.
                    using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + dtData.TableName, m_conSql))
                    {
                        using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
                        {
                            try
                            {
                                // Update and delete commands can only be generated when the
                                // selected table has a primary key. Otherwise this call throws,
                                // the plain message box shows the error and the method returns
                                // false.
                                da.Update(dtData);
                                blnSuccessfulReturnVal = (0 == 0);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.ToString());
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Reached only for failures while building the adapter or command builder,
                    // since errors from Update are caught by the inner handler.
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(408));
                }
                finally
                {
                    CloseDatabase();
                }
            }
            return blnSuccessfulReturnVal;
        }

        /// <summary>
        /// Renders a table as fixed-width text. It makes one pass to find each column's widest
        /// value, widens that to the header length if needed, then writes the header row, a dash
        /// rule and the data rows. Every cell is centered in its width plus 2.
        /// </summary>
        public static string FormatTableAsText(DataTable dt)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Starts at zero for each column, so a table with no rows is sized by header names
            // alone.
            int[] maxLengths = new int[dt.Columns.Count];
            foreach (DataRow row in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    int length = Convert.ToString(row.ItemArray[i]).Length;
                    if (maxLengths[i] < length)
                    {
                        maxLengths[i] = length;
                    }
                }
            }
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                int length = dt.Columns[i].ColumnName.Length;
                if (maxLengths[i] < length)
                {
                    maxLengths[i] = length;
                }
            }
            int j = 0;
            for (j = 0; j < dt.Columns.Count; j++)
            {
                string column = dt.Columns[j].ColumnName;
                sb.Append(StringTable.Get(1594) + PadRight(column, maxLengths[j] + 2));
            }

            // The dash count equals the text already built, which is the full header row. For
            // example, headers totalling 20 characters give 20 dashes.
            sb.Append("|" + new string('-', sb.Length) + StringTable.Get(1602));

            foreach (DataRow row in dt.Rows)
            {
                for (j = 0; j < dt.Columns.Count; j++)
                {
                    string rowValue = row.ItemArray[j].ToString();
                    sb.Append(StringTable.Get(1594) + PadRight(rowValue, maxLengths[j] + 2));
                }

                // Closes each row. The data rows are not separated by the string-table entry used
                // after the dash rule.
                sb.Append("|");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Centers value rather than padding it on one side. The odd space goes to the right. For
        /// example, "7" in width 5 has 4 spaces: left gets 4/2 = 2 and right gets (int)(2.0 + 0.5)
        /// = 2. "Id" in width 5 has 3 spaces: left gets 1 and right gets (int)(1.5 + 0.5) = 2.
        /// Callers pass the column maximum plus 2, so width is never negative.
        /// </summary>
        private static string PadRight(string value, int totalLength)
        {
            int width = totalLength - value.Length;
            return new string(' ', width / 2) + value + new string(' ', (int)(width / 2.0 + 0.5));
        }

        /// <summary>
        /// Looks up the value stored for keyId through a fixed procedure. As in
        /// ExecuteStoredProcedureString, null, DBNull and errors all come back as an empty string.
        /// </summary>
        public string ExecuteScalarString(string keyId)
        {
            string strStoredProcedure = StringTable.Get(2869);

            string strReturnVal = string.Empty;

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    SqlParameter parm = cmd.Parameters.AddWithValue("@KeyID", keyId);

                    strReturnVal = Convert.ToString(cmd.ExecuteScalar());
                }

                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(484));
                }

                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }

            return strReturnVal;
        }

        /// <summary>
        /// Runs the same lookup as ExecuteScalarString. When the stored value is empty and
        /// saveNewValue is true, it stores newValue under keyId and returns newValue instead.
        /// </summary>
        public string ExecuteScalarStringWithRename(string keyId, string newValue, bool saveNewValue = false)
        {
            string strStoredProcedure = StringTable.Get(2869);

            string strReturnVal = string.Empty;

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@KeyID", keyId);

                    strReturnVal = Convert.ToString(cmd.ExecuteScalar());

                    // The non-short-circuit & evaluates both operands, which makes no difference
                    // here because neither has side effects.
                    if (string.IsNullOrEmpty(strReturnVal) & saveNewValue)
                    {
                        try
                        {
                            // SaveSetting opens and closes its own connection through m_conSql.
                            // After it returns, the finally below closes the field as it was left
                            // by SaveSetting. SaveSetting also reports its own failures and
                            // returns normally, so the next line runs in those cases too.
                            SaveSetting(keyId, newValue);
                            strReturnVal = newValue;
                        }
                        catch
                        {
                            strReturnVal = string.Empty;
                        }
                    }
                }

                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(488));
                }

                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }

            return strReturnVal;
        }

        public void SaveSetting(string keyId, string value)
        {
            string strStoredProcedure = StringTable.Get(2969);

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@KeyID", keyId);
                    cmd.Parameters.AddWithValue(StringTable.Get(3105), value);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(492));
                }
                finally
                {
                    CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Runs the common four-parameter call with an explicit command timeout. CommandTimeout is
        /// in seconds, so the default of 600 allows ten minutes instead of the SqlCommand default
        /// of 30.
        /// </summary>
        public void ExecuteWithTimeout(string storedProcedure, int customerNo = 0, int cardType = 0, string sortColumn = "", string sortOrder = "", int commandTimeout = 600)
        {
            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@CardType", cardType);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);
                    cmd.CommandTimeout = commandTimeout;

                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Global.ShowStyledMessageBox(e.ToString(), StringTable.Get(271), ResourceBlob.ReadInt32(496));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Runs a procedure with only customer and sort-column parameters.
        /// </summary>
        public void ExecuteSimpleNonQuery(string storedProcedure, int customerNo = 0, string sortColumn = "")
        {
            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(storedProcedure, m_conSql);

                    cmd.Parameters.AddWithValue("@CustomerNo", customerNo);
                    cmd.Parameters.AddWithValue("@SortColumn", sortColumn);

                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    // Any failure is not shown. Instead a second procedure from the string table
                    // runs through ExecuteWithTimeout with the same customer and sort column, plus
                    // a card type and timeout read from the resource blob. That call opens and
                    // closes its own connection through m_conSql before this method's finally
                    // runs.
                    ExecuteWithTimeout(StringTable.Get(3116), customerNo, ResourceBlob.ReadInt32(500), sortColumn, "", ResourceBlob.ReadInt32(504));
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
        }

        /// <summary>
        /// Stores a named binary blob with the current local time through a fixed procedure. It
        /// returns true only for at least one affected row, and any exception simply produces
        /// false.
        /// </summary>
        public bool TrySaveBlob(string name, byte[] data)
        {
            bool blnSuccessfulReturnVal = false;
            string strStoredProcedure = StringTable.Get(3272);

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    cmd.Parameters.AddWithValue(StringTable.Get(3488), name);
                    cmd.Parameters.AddWithValue(StringTable.Get(3505), DateTime.Now);
                    cmd.Parameters.Add(StringTable.Get(3522), SqlDbType.VarBinary).Value = data;

                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        blnSuccessfulReturnVal = true;
                    }
                }
                catch
                {
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
            return blnSuccessfulReturnVal;
        }

        /// <summary>
        /// Same parameters and success rule as TrySaveBlob, with the same string-table names for
        /// name, timestamp and data, but through a different procedure.
        /// </summary>
        public bool TryUpdateBlob(string name, byte[] data)
        {
            bool blnSuccessfulReturnVal = false;
            string strStoredProcedure = StringTable.Get(3539);

            if (TryOpenConnection() == true)
            {
                try
                {
                    SqlCommand cmd = DataMethods.CreateSqlStoredProcedureCommand(strStoredProcedure, m_conSql);

                    cmd.Parameters.AddWithValue(StringTable.Get(3488), name);
                    cmd.Parameters.AddWithValue(StringTable.Get(3505), DateTime.Now);
                    cmd.Parameters.Add(StringTable.Get(3522), SqlDbType.VarBinary).Value = data;

                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        blnSuccessfulReturnVal = true;
                    }
                }
                catch
                {
                }
                finally
                {
                    bool blnCloseDatabase = CloseDatabase();
                }
            }
            return blnSuccessfulReturnVal;
        }
    }
}
