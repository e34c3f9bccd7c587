/*
 * Data-access methods that each open the shared connection with OpenConnection, run one SQL text
 * fetched from ResourceStrings by number, and call CloseConnection in a finally block. Parameter
 * names also come from ResourceStrings. Most failures are logged through ErrorLogger or
 * WriteEventLog, or simply swallowed, and then a default result is returned: an empty table, an
 * empty array, an empty string or false. When OpenConnection returns false, no SQL runs and the
 * caller gets that same default, so callers cannot tell an error from an absence of data.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace DataAccess
{
	internal sealed partial class DatabaseGateway : IDisposable
	{
		/// <summary>
		/// Binds five values and runs a non-query. Errors are only logged, so the caller gets no
		/// sign of whether a row was written.
		/// </summary>
		public void InsertEntry(int p_intIDPOB, int p_intIDCompagnie, int p_intIDSection, string p_strMatricule, DateTime p_dtJour)
		{
			string lsSQL = ResourceStrings.GetString(5375);
			if (OpenConnection())
			{
				try
				{
					SqlCommand cmd = new SqlCommand(lsSQL, connection);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(5717), p_intIDPOB);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(5738), p_intIDCompagnie);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(5757), p_intIDSection);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(5780), p_strMatricule);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(5791), p_dtJour);

					int liRowAffected = cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					ErrorLogger.Log(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(416));
				}
				finally
				{
					CloseConnection();
				}
			}
		}

	    /// <summary>
	    /// Switches the open connection to another database before querying. If the scalar is
	    /// DBNull, the cast throws, the empty catch swallows it, and the empty array is returned.
	    /// </summary>
	    public byte[] GetFileContent(int p_intIDPOB, int p_intIDFile)
	    {
	        byte[] reportimage = new byte[0];
	        string lsSQL = ResourceStrings.GetString(5816);

	        if (OpenConnection())
	        {
	            connection.ChangeDatabase(ResourceStrings.GetString(1894));
	            try
	            {
	                SqlCommand cmd = new SqlCommand(lsSQL, connection);
	                cmd.Parameters.AddWithValue(ResourceStrings.GetString(5717), p_intIDPOB);
	                cmd.Parameters.AddWithValue(ResourceStrings.GetString(5978), p_intIDFile);

	                // The return value leaves only after the finally block has closed the
	                // connection.
	                return (byte[]) cmd.ExecuteScalar();
	            }
	            catch
	            {
	            }
	            finally
	            {
	                CloseConnection();
	            }
	        }

	        return reportimage;
	    }

        /// <summary>
        /// The connection is already open, so Fill leaves it open and CloseConnection below is what
        /// closes it.
        /// </summary>
        public DataTable GetAllRecords()
		{
			string lsSQL = ResourceStrings.GetString(5987);
			DataTable dt = new DataTable();
			if (OpenConnection())
			{
				try
				{
					SqlDataAdapter adaptater = new SqlDataAdapter(new SqlCommand(lsSQL, connection));
					adaptater.Fill(dt);
				}
				catch (Exception ex)
				{
					ErrorLogger.Log(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(424));
				}
				finally
				{
					CloseConnection();
				}
			}
			return dt;
		}

		/// <summary>
		/// The filter value comes from ConfigValues rather than from the caller. Only SqlException
		/// is caught; other exceptions propagate after the finally block closes the connection.
		/// </summary>
		public DataTable GetActiveRecords()
		{
			string lsSQL = ResourceStrings.GetString(6687);
			DataTable dt = new DataTable();
			if (OpenConnection())
			{
				try
				{
					SqlDataAdapter adaptater = new SqlDataAdapter(new SqlCommand(lsSQL, connection));
					adaptater.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(6796), ConfigValues.GetInt32(428));
					adaptater.Fill(dt);
				}
				catch (SqlException ex)
				{
					WriteEventLog(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(432));
				}
				finally
				{
					CloseConnection();
				}
			}
			return dt;
		}

		/// <summary>
		/// Uses the same parameter name as GetActiveRecords, but with the caller's id as its value.
		/// </summary>
		public DataTable GetRecordsById(int intIDPob)
		{
			string lsSQL = ResourceStrings.GetString(6801);
			DataTable dt = new DataTable();
			if (OpenConnection())
			{
				try
				{
					SqlDataAdapter adaptater = new SqlDataAdapter(new SqlCommand(lsSQL, connection));
					adaptater.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(6796), intIDPob);
					adaptater.Fill(dt);
				}
				catch (SqlException ex)
				{
					WriteEventLog(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(436));
				}
				finally
				{
					CloseConnection();
				}
			}
			return dt;
		}

		/// <summary>
		/// Unfiltered query. SqlException is logged and an empty table is returned.
		/// </summary>
		public DataTable GetSummary()
		{
			string lsSQL = ResourceStrings.GetString(6918);
			DataTable dt = new DataTable();
			if (OpenConnection())
			{
				try
				{
					SqlDataAdapter adaptater = new SqlDataAdapter(new SqlCommand(lsSQL, connection));
					adaptater.Fill(dt);
				}
				catch (SqlException ex)
				{
					WriteEventLog(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(440));
				}
				finally
				{
					CloseConnection();
				}
			}
			return dt;
		}

		/// <summary>
		/// Convert.ToString turns a null result (no row) or DBNull into an empty string, so a
		/// missing key and a failure both yield string.Empty.
		/// </summary>
		public string LookupString(string p_strKey, string p_strSection)
		{
			string lsResult = string.Empty;
			string lsSQL = ResourceStrings.GetString(7027);
			if (OpenConnection())
			{
				try
				{
					SqlCommand cmd = new SqlCommand(lsSQL, connection);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(7249), p_strSection);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(7256), p_strKey);
					lsResult = Convert.ToString(cmd.ExecuteScalar());
				}
				catch (Exception ex)
				{
					ErrorLogger.Log(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(444));
				}
				finally
				{
					CloseConnection();
				}
			}
			return lsResult;
		}

		/// <summary>
		/// Copies every row into the server table whose name equals p_dtTable.TableName. The result
		/// becomes true only once WriteToServer completes. The inner finally closes the connection
		/// before the outer one disposes the bulk copy.
		/// </summary>
		public bool BulkInsert(DataTable p_dtTable)
		{
			bool lbResult = false;
			if (OpenConnection())
			{
				SqlBulkCopy objSQLBulkCopy = new SqlBulkCopy(connection);
				try
				{
					objSQLBulkCopy.DestinationTableName = p_dtTable.TableName;
					try
					{
						objSQLBulkCopy.WriteToServer(p_dtTable);
						lbResult = true;
					}
					catch (Exception ex)
					{
						WriteEventLog(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(456));
					}
					finally
					{
						CloseConnection();
					}
				}
				finally
				{
					if (objSQLBulkCopy != null)
					{
						((IDisposable)objSQLBulkCopy).Dispose();
					}
				}
			}
			return lbResult;
		}

		/// <summary>
		/// SqlCommandBuilder derives insert, update and delete commands from a select over
		/// p_dtTable.TableName. Update then applies each row by its RowState, which needs the
		/// server table to expose a key for updates and deletes.
		/// </summary>
		public bool UpdateRecords(DataTable p_dtTable)
		{
			bool lbResult = false;
			if (OpenConnection())
			{
				try
				{
					using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(ResourceStrings.GetString(1463) + p_dtTable.TableName, connection))
					using (SqlCommandBuilder commandBuilder = new SqlCommandBuilder(sqlDataAdapter))
					{
						try
						{
							int cnt = sqlDataAdapter.Update(p_dtTable);
							lbResult = true;
						}
						catch (System.Exception ex)
						{
							// Errors raised during Update are shown in a message box rather than
							// logged, and the method returns false.
							DevComponents.DotNetBar.MessageBoxEx.Show(ex.ToString());
						}
					}
				}
				catch (Exception ex)
				{
					// Catches failures raised while building the adapter or the command builder.
					ErrorLogger.Log(ex.ToString(), ResourceStrings.GetString(271), ConfigValues.GetInt32(468));
				}
				finally
				{
					CloseConnection();
				}
			}
			return lbResult;
		}
	}
}
