/*
 * Wraps a SQL Server connection for query, command, insert, update and bulk-load calls, plus a
 * static helper that renders a DataTable as padded text. Each data method follows one path:
 * TestConnectionWithException puts a fresh SqlConnection, built from a string-table entry, into
 * the shared connection field and opens it; if that succeeds the command runs, and a finally block
 * calls CloseConnection, which closes and disposes that same connection. Because every call
 * replaces the field rather than keeping a per-call connection, calls on one instance must not
 * overlap. Failures mostly come back as default results (an empty table, an empty string, 0 or
 * false), a few methods rethrow, and AppendRowValues shows a message box.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;

namespace DataAccess
{
	/// <summary>
	/// This class is implemented to work with SQL Server database 
	/// and is the most basic set of certain data operation.
	/// </summary>
	internal sealed class DatabaseAccess2 : IDisposable
	{
		# region Fields under this category

		/// <summary>
		/// Holds the connection most recently created by SetConnection or one of the test methods;
		/// after any data method returns, it has been closed and disposed.
		/// </summary>
		private SqlConnection connection;
		/// <summary>
		/// Set by ReleaseResources so that a second Dispose does not close the connection again.
		/// </summary>
		private bool disposed;
		# endregion


		# region Constructors & Destructors under this section

		// default constructor
		[DebuggerStepThrough]
		public  DatabaseAccess2()
		{
			// Only creates the connection and does not open it; each data method replaces it
			// before use anyway.
			SetConnection();
		}

		[DebuggerStepThrough]
		private void SetConnection()
		{
			// The connection string comes from string-table entry 3685, the same entry both test
			// methods use.
			connection = new SqlConnection(StringTable.GetString(3685));
		}
		
		// connection test method
		[DebuggerStepThrough]
		public bool TestConnection() {
			// Public probe that opens a new connection and returns true, or false on any
			// exception; on success the connection is left open here and is closed only by Dispose
			// or by a later CloseConnection.
			connection = new SqlConnection(StringTable.GetString(3685));
			try {
				connection.Open();
				return true;
			} catch {
				return false;
			} 
		}
		// connection test method with exception
		[DebuggerStepThrough]
		private bool TestConnectionWithException() {
			// Only SqlException becomes false; other exceptions from the constructor or Open reach
			// the data method's caller, because every data method calls this before its own try
			// block.
			connection = new SqlConnection(StringTable.GetString(3685));
			try {
				connection.Open();
				return true;
			} catch (SqlException) {
				return false;
			}
		}
		/// <summary>
		/// Closes the connection only when disposing is true and this is the first release; Dispose
		/// always passes true.
		/// </summary>
		[DebuggerStepThrough]
		protected void ReleaseResources(bool blnDisposing)
		{
			if(!disposed) {
				if (blnDisposing) {
					// close the database connection 
					connection.Close();
				}
			}
			// Set outside both checks, so a call with false also marks the object as disposed.
			disposed = true;
		}

		// closes and releases the database connection
		[DebuggerStepThrough]
		private bool CloseConnection()
		{
			// Close is followed by Dispose, so the field cannot be reopened afterwards; only a
			// SqlException turns into false, and every caller in this class ignores the result.
			try {
				connection.Close();
				connection.Dispose();
				return true;
			} catch (SqlException) {
				return false;
			}
		}
		
		#endregion

		# region Methods originally generated under this section

		[DebuggerStepThrough]
		public void Dispose()
		{
			ReleaseResources(true);
			// Called after the release, so the runtime skips finalization for an object whose
			// connection is already closed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Every exception from Fill is swallowed, so an empty table means either no rows or a
		/// failure. The same pattern holds for most of the selects and procedure calls that follow.
		/// </summary>
		public DataTable SelectTable(string strValue)
		{
			// Command text comes from entry 3955 and its single parameter name from entry 4093.
			string strSQLCommand = StringTable.GetString(3955);
			DataTable objDataTable = new DataTable();

			// When the open fails, CloseConnection is not reached and the new empty table is
			// returned.
			if(TestConnectionWithException()) {
				try {
					SqlDataAdapter objDataAdapter = new SqlDataAdapter();
					objDataAdapter.SelectCommand = new SqlCommand(strSQLCommand, connection);
					objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4093), strValue);
					// The connection is already open, so Fill leaves it open and the finally
					// block's CloseConnection does the closing.
					objDataAdapter.Fill(objDataTable);
				}
				catch(Exception)
				{
				}

				finally 
				{
					// close the database connection  
					bool blnConn = CloseConnection();
				}
			}
			return objDataTable;
		}

        public DataTable SelectTableFiltered(string strValue)
        {
            string strSQLCommand = StringTable.GetString(4118);
            DataTable objDataTable = new DataTable();
            // Unlike the other selects, the result table is given a name, which UpdateTable and
            // BulkCopyTable use as the destination table if the result is passed to them.
            objDataTable.TableName = StringTable.GetString(4211);

            if (TestConnectionWithException())
            {
                try
                {
                    SqlDataAdapter objDataAdapter = new SqlDataAdapter();
                    objDataAdapter.SelectCommand = new SqlCommand(strSQLCommand, connection);
                    // Uses the same parameter name, entry 4234, as SelectTableByValue but runs the
                    // command text from entry 4118 instead of 4245.
                    objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4234), strValue);
                    objDataAdapter.Fill(objDataTable);
                }
                catch (Exception)
                {
                }
                finally
                {
                    CloseConnection();
                }
            }
            return objDataTable;
        }

        public DataTable SelectTableByValue(string strValue)
        {
            string strSQLCommand = StringTable.GetString(4245);
            DataTable objDataTable = new DataTable();

            if (TestConnectionWithException())
            {
                try
                {
                    SqlDataAdapter objDataAdapter = new SqlDataAdapter();
                    objDataAdapter.SelectCommand = new SqlCommand(strSQLCommand, connection);
                    objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4234), strValue);
                    objDataAdapter.Fill(objDataTable);
                }
                catch (Exception)
                {
                }
                finally
                {
                    CloseConnection();
                }
            }
            return objDataTable;
        }

        /// <summary>
        /// CommandType is never set, so strSpName is sent as command text, with the four named
        /// parameters available to it.
        /// </summary>
        public DataTable ExecuteProcedureTable(string strSpName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {
            DataTable objDataTable = new DataTable();

            if (TestConnectionWithException())
            {
                try
                {
                    SqlDataAdapter objDataAdapter = new SqlDataAdapter();
                    objDataAdapter.SelectCommand = new SqlCommand(strSpName, connection);
                    // Parameter names 4691, 4712, 4733 and 4760 are shared by all the
                    // procedure-style methods; the defaults 0 and "" are sent as real values and
                    // are not left out.
                    objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4691), firstId);
                    objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4712), secondId);
                    objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4733), firstValue);
                    objDataAdapter.SelectCommand.Parameters.AddWithValue(StringTable.GetString(4760), secondValue);
                    objDataAdapter.Fill(objDataTable);
                }
                catch (Exception)
                {
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
            }
            return objDataTable;
        }

        public string ExecuteProcedureString(string strSpName, bool asString, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {
            string result = string.Empty;

            if (TestConnectionWithException())
            {
                try
                {
                    SqlCommand objDataCommand = new SqlCommand(strSpName, connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4691), firstId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4712), secondId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4733), firstValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4760), secondValue);
                    // ExecuteScalar yields the first column of the first row; Convert.ToString
                    // turns null (no rows) and DBNull into an empty string, so an empty result
                    // looks the same as a failure.
                    result = Convert.ToString(objDataCommand.ExecuteScalar());
                }
                catch (Exception)
                {
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
            }
            return result;
        }

        public void ExecuteProcedure(string strSpName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "", string thirdValue = "")
        {
            if (TestConnectionWithException())
            {
                try
                {
                    SqlCommand objDataCommand = new SqlCommand(strSpName, connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4691), firstId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4712), secondId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4733), firstValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4760), secondValue);
                    // The fifth parameter name, entry 4787, is also bound by InsertRecordWithIds
                    // and UpdateRecordStatus.
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4787), thirdValue);
                    objDataCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // Unlike the selects, failures reach the caller here, and the finally block
                    // still closes the connection first.
                    throw;
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Builds the command text from string-table pieces: a prefix containing the text of
        /// dr.Table, then one fragment per non-key column that places the column name next to a
        /// parameter of the same name, then a trailing fragment for the key column. Each value is
        /// bound from the row.
        /// </summary>
        public void AppendRowValues(DataRow dr, string keyColumn)
        {
            if (TestConnectionWithException())
            {
                try
                {
                    SqlCommand objDataCommand = new SqlCommand();
                    objDataCommand.Connection = connection;
                    StringBuilder s_temp = new StringBuilder();
                    s_temp.Append(string.Concat(StringTable.GetString(4814), dr.Table.ToString(), StringTable.GetString(4829)));
                    for (int i = 0; i < dr.Table.Columns.Count; i++)
                    {
                        string columnName = dr.Table.Columns[i].ColumnName.ToString();
                        // This is an exact, case-sensitive comparison, so keyColumn must match the
                        // column name's case for the key to be left out of the column list.
                        if (!string.Equals(columnName, keyColumn))
                        {
                            // The last column gets a different suffix (4854 instead of 4857) so
                            // that no separator is left trailing before the WHERE text. If the key
                            // column is the last column, it is skipped, and the item written
                            // before it takes the final suffix instead.
                            if (i == dr.Table.Columns.Count - 1 || (i == dr.Table.Columns.Count - 2 && string.Equals(dr.Table.Columns[i + 1].ColumnName.ToString(), keyColumn)))
                            {
                                // Example with columns A, B, Key and key "Key": A (i=0) gets
                                // suffix 4857; B (i=1) is Count-2 and is followed by the key, so
                                // it gets 4854; Key (i=2) is skipped. With columns Key, A, B, A
                                // gets 4857 and B, being last, gets 4854.
                                s_temp.Append(string.Concat(StringTable.GetString(4840), columnName, StringTable.GetString(4843), columnName, StringTable.GetString(4854)));
                                objDataCommand.Parameters.AddWithValue(columnName, dr[columnName]);
                            }
                            else
                            {
                                s_temp.Append(string.Concat(StringTable.GetString(4840), columnName, StringTable.GetString(4843), columnName, StringTable.GetString(4857)));
                                objDataCommand.Parameters.AddWithValue(columnName, dr[columnName]);
                            }
                        }
                    }
                    s_temp.Append(string.Concat(StringTable.GetString(4862), keyColumn, StringTable.GetString(4843), keyColumn));
                    // Columns[keyColumn] returns null when no such column exists, so the
                    // NullReferenceException that follows ends in the message box below.
                    objDataCommand.Parameters.AddWithValue(keyColumn, dr[dr.Table.Columns[keyColumn].ColumnName.ToString()]);
                    objDataCommand.CommandText = s_temp.ToString();
                    // The scalar result is discarded; only the command's side effect matters.
                    objDataCommand.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // Errors are shown to the user and not rethrown, so the caller cannot tell
                    // whether the row was written.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
            }
        }

        /// <summary>
        /// The result is ExecuteNonQuery's affected-row count, not a scalar value: it is -1 when
        /// the server reports no count (for example under SET NOCOUNT ON) and 0 on any failure.
        /// </summary>
        public int ExecuteProcedureScalar(string strSpName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {
            int result = 0;

            if (TestConnectionWithException())
            {
                try
                {
                    SqlCommand objDataCommand = new SqlCommand(strSpName, connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4691), firstId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4712), secondId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4733), firstValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4760), secondValue);
                    result = objDataCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        public void InsertRecord(string strSpName, string field1, string field2, string field3, string field4, string field5, string field6, string field7, string field8, int number)
        {
            if (TestConnectionWithException())
            {
                try
                {
                    // Binds eight strings and one int under nine string-table names, and rethrows
                    // any failure after closing.
                    SqlCommand objDataCommand = new SqlCommand(strSpName, connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4877), field1);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4896), field2);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4911), field3);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4920), field4);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4931), field5);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(928), field6);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4938), field7);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4961), field8);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4974), number);
                    objDataCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Same as ExecuteProcedure, with a third id bound under entry 4995.
        /// </summary>
        public void InsertRecordWithIds(string strSpName, int firstId = 0, int secondId = 0, int thirdId = 0, string firstValue = "", string secondValue = "", string thirdValue = "")
        {
            if (TestConnectionWithException())
            {
                try
                {
                    SqlCommand objDataCommand = new SqlCommand(strSpName, connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4691), firstId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4712), secondId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4995), thirdId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4733), firstValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4760), secondValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4787), thirdValue);
                    objDataCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public int GetScalarByText(string strValue)
        {
            int result = 0;

            if (TestConnectionWithException())
            {
                try
                {
                    // Runs fixed command text from entry 5016 with one parameter named by entry
                    // 5081.
                    SqlCommand objDataCommand = new SqlCommand(StringTable.GetString(5016), connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(5081), strValue);
                    // A null scalar (no rows) throws on ToString, and DBNull gives "", which fails
                    // ToInt32; both land in the catch, so 0 can mean not found, non-numeric,
                    // failure or a real zero.
                    result = Convert.ToInt32(objDataCommand.ExecuteScalar().ToString());
                }
                catch
                {
                    // Returning from the catch still runs the finally block, so the connection is
                    // closed on this path too.
                    return result;
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
                return result;
            }
            return result;
        }

        /// <summary>
        /// Binds the same six parameters as InsertRecordWithIds but reads the first returned value
        /// as an int; any failure, including a null or non-numeric result, yields 0.
        /// </summary>
        public int UpdateRecordStatus(string strSpName, bool status = false, int firstId = 0, int secondId = 0, int thirdId = 0, string firstValue = "", string secondValue = "", string thirdValue = "")
        {
            int id = 0;

            if (TestConnectionWithException())
            {
                try
                {
                    SqlCommand objDataCommand = new SqlCommand(strSpName, connection);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4691), firstId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4712), secondId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4995), thirdId);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4733), firstValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4760), secondValue);
                    objDataCommand.Parameters.AddWithValue(StringTable.GetString(4787), thirdValue);
                    id = Convert.ToInt32(objDataCommand.ExecuteScalar().ToString());
                }
                catch (Exception)
                {
                    return id;
                }
                finally
                {
                    bool blnConn = CloseConnection();
                }
                return id;
            }
            return id;
        }

        /// <summary>
        /// Tries SqlBulkCopy into the table named by dt.TableName first; if that throws for any
        /// reason, it falls back to a DataAdapter update. Returns true when either path completes.
        /// </summary>
        public bool BulkCopyTable(DataTable dt)
        {
            bool retVal = false;
            if (TestConnectionWithException())
            {
                // The bulk copy reuses the connection that is already open; the finally block
                // closes it before the using block disposes the bulk copy.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                {
                    bulkCopy.DestinationTableName = dt.TableName;
                    try
                    {
                        // No column mappings are set, so columns are matched by ordinal position
                        // between the DataTable and the server table.
                        bulkCopy.WriteToServer(dt);
                        retVal = true;
                    }
                    catch
                    {
                        try
                        {
                            // SELECT * gives the command builder the schema it needs to generate
                            // insert, update and delete commands; the generated update and delete
                            // commands need the table to have a primary key.
                            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM " + dt.TableName, connection))
                            {
                                using (SqlCommandBuilder cB = new SqlCommandBuilder(adapter))
                                {
                                    // Update sends one command per changed row according to its
                                    // RowState; unchanged rows are not sent.
                                    int records = adapter.Update(dt);
                                    retVal = true;
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    finally
                    {
                        // Runs after either path, including when both fail and retVal stays false.
                        bool blnConn = CloseConnection();
                    }
                }
            }
            
            return retVal;
        }

        /// <summary>
        /// Computes each column's width as the largest of its values' lengths and its header
        /// length, then writes the header row, a separator line and one line per row. Example:
        /// column "Id" with values "7" and "123" gets width 3, from the lengths 1, 3 and 2.
        /// </summary>
        public static string FormatTableAsText(DataTable dtDetails) {
			StringBuilder strParams = new StringBuilder();

			// The new array starts at zero, so a table with no rows gets its widths from the
			// header names alone.
			int[] length = new int[dtDetails.Columns.Count];
			foreach (DataRow record in dtDetails.Rows)
			{
			  for(int i = 0; i < dtDetails.Columns.Count; i++)
			  {
				// DBNull converts to "", so null cells count as length 0.
				int iLength = (record[i].ToString().Length);
				if (length[i] < iLength )
				{
				  length[i] = iLength ;
				}
			  }
			}

			for (int i = 0; i < dtDetails.Columns.Count; i++)
			{
			  int iLength = dtDetails.Columns[i].ColumnName.Length;
			  if (length[i] < iLength)
			  {
				length[i] = iLength;
			  }
			}

			for (int i = 0; i < dtDetails.Columns.Count; i++)
			{
			  string strWords = (dtDetails.Columns[i].ColumnName);
			  // Header cells and body cells each add their own extra width from the resource blob,
			  // at offsets 736 and 752, so the two can differ.
			  strParams.Append(string.Concat(StringTable.GetString(5129), PadSpaceText(strWords, length[i] + ResourceBlob.ReadInt32(736))));
			}
		  // The string.Concat arguments are evaluated before Append runs, so the separator's
		  // length equals the header text written so far, including cell prefixes.
		  strParams.Append(string.Concat(StringTable.GetString(5132), new string((char)ResourceBlob.ReadInt32(744), strParams.Length), StringTable.GetString(5137)));

		  foreach (DataRow record in dtDetails.Rows)
		  {
			for (int i = 0; i < dtDetails.Columns.Count; i++)
			{
			  string strWords = record[i].ToString();
              strParams.Append(string.Concat(StringTable.GetString(5129), PadSpaceText(strWords, length[i] + ResourceBlob.ReadInt32(752))));
			}
            // Ends each data row with the same piece, entry 5132, that opens the separator line.
            strParams.Append(StringTable.GetString(5132));
		  }
		  return strParams.ToString();
		}

		/// <summary>
		/// Splits the gap iSpaces = i - text.Length into a left run that uses integer division and
		/// a right run that uses floating division plus a constant, then truncates; each run uses a
		/// fill character read from the blob.
		/// </summary>
		private static string PadSpaceText(string text, int i)
		{
            // The width passed in is at least the text length plus the added extra, so the gap is
            // normally not negative; a negative count would make the string constructor throw.
            int iSpaces = i - text.Length;
            return string.Concat(new string((char)ResourceBlob.ReadInt32(760), iSpaces / ResourceBlob.ReadInt32(764)), text, new string((char)ResourceBlob.ReadInt32(768), (int)(iSpaces / ResourceBlob.ReadDouble(772) + ResourceBlob.ReadDouble(780))));
		}

        /// <summary>
        /// This method calls CloseConnection on the connection that
        /// TestConnectionWithException opened, so the connection is closed after it returns. False
        /// comes back when the open fails or when Update throws.
        /// </summary>
        public bool UpdateTable(DataTable dt)
        {
            bool retVal = false;
            if (TestConnectionWithException())
            {
                try
                {
                    // Uses the same adapter and command builder approach as BulkCopyTable's
                    // fallback, but without trying a bulk copy first.
                    using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM " + dt.TableName, connection))
                    {
                        using (SqlCommandBuilder cB = new SqlCommandBuilder(adapter))
                        {
                            try
                            {
                                // Update errors are swallowed here, so the outer catch only sees
                                // failures from creating or disposing the adapter and builder.
                                int records = adapter.Update(dt);
                                retVal = true;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retVal;
        }
		# endregion
      
        
	}
}
