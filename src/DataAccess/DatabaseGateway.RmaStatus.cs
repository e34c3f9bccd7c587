using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
	/// <summary>
	/// Represents a SQL database and provides methods that are used to query and update
	/// data in the database.
	/// </summary>
	internal sealed partial class DatabaseGateway : IDisposable
	{
		#region Public methods

		/// <summary>
		/// Executes a parameterized command with the station, sub section, serial number
		/// and values taken from the status table.
		/// </summary>
		/// <param name="intstationId">the station id</param>
		/// <param name="strserialnumber">serial number</param>
		/// <param name="intSubSectionId">the section id</param>
		/// <param name="dtRMAStatus">the status data</param>
		/// <returns>true if the command succeeded otherwise false</returns>
		public bool ExecuteProcedure(int intstationId,
			string strserialnumber, int intSubSectionId, DataTable dtRMAStatus)
		{  
			// The result starts from a configured value and is replaced only after the command
			// completes, so a connection that fails to open returns this starting value unchanged.
			bool retVal = ConfigValues.GetInt(1068) != 0;
			string strSQL = ResourceStrings.GetString(30103);

			if (OpenConnection()) 
			{
				try 
				{
					SqlCommand cmd = new SqlCommand(strSQL, connection);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(30715), intSubSectionId);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(30728), intstationId);
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(30741), strserialnumber);
					// Convert.ToInt32 throws when the cell holds a non-numeric string, DBNull or
					// an empty value; the catch logs it and the method returns its initial result
					// without running the command.
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(20786),
						Convert.ToInt32(dtRMAStatus.Rows[ConfigValues.GetInt(1072)][ResourceStrings.GetString(30760)].ToString()));
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(20830),
						dtRMAStatus.Rows[ConfigValues.GetInt(1076)][ResourceStrings.GetString(30787)].ToString());
					cmd.Parameters.AddWithValue(ResourceStrings.GetString(21175), ResourceStrings.GetString(30802));
					cmd.ExecuteNonQuery();
					retVal = ConfigValues.GetInt(1080) != 0;
				}
				catch (Exception sqlEx) 
				{
					ErrorLogger.LogSiteError(sqlEx.ToString(), 
						ResourceStrings.GetString(271), 
						ConfigValues.GetInt(1084));
				}
				finally 
				{
					// The connection is closed on both success and failure, so each call opens its
					// own connection.
					CloseConnection();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Executes a scalar query against the SQL Database and returns its value as a number.
		/// </summary>
		/// <returns>the count returned by the query</returns>
		public int GetCount()
		{  
			string strGetCount = ResourceStrings.GetString(30819);
			int intCount = ConfigValues.GetInt(1088);
			if (OpenConnection()) 
			{
				try 
				{
					SqlCommand cmd =
						new SqlCommand(strGetCount,
						connection);
					object scalar = cmd.ExecuteScalar();
					// Appending the empty string turns a null scalar into an empty string, which
					// Convert.ToInt32 rejects with a FormatException, so a null result is logged
					// and the configured default is returned.
					intCount = Convert.ToInt32(scalar?.ToString() + string.Empty);
				}
				catch (Exception sqlEx) 
				{
					ErrorLogger.LogSiteError(sqlEx.ToString(), 
						ResourceStrings.GetString(271), 
						ConfigValues.GetInt(1092));
				}
				finally 
				{
					CloseConnection();
				}
			}
			return intCount;
		}

		/// <summary>
		/// Splits the given text into fields, queries the SQL Database with them
		/// and reports whether any rows were found.
		/// </summary>
		/// <param name="strDelimited">the delimited text</param>
		/// <returns>true if rows were returned otherwise false</returns>
		public bool FillFromDelimited(string strDelimited)
		{  
			bool retVal = ConfigValues.GetInt(1096) != 0;
			string strQuery = ResourceStrings.GetString(30886);
			char[] separators = new char[ConfigValues.GetInt(1100)];
			separators[ConfigValues.GetInt(1104)] = (char)ConfigValues.GetInt(1108);
			// An empty input still yields one field, so a line with too few fields throws
			// IndexOutOfRangeException at the parameter lines below, outside the try, and is not
			// logged.
			string[] fields = strDelimited.Split(separators);
			DataTable dtData = new DataTable();

			if (OpenConnection()) 
			{
				// ChangeDatabase sits outside the try, so a failure here skips the logging and the
				// finally block, and the opened connection is not closed by this method.
				connection.ChangeDatabase(ResourceStrings.GetString(1894));
				try 
				{
					SqlDataAdapter saData = new SqlDataAdapter();
					saData.SelectCommand = new SqlCommand(strQuery, connection);
					saData.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(24408), fields[ConfigValues.GetInt(1112)]);
					saData.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(24417), fields[ConfigValues.GetInt(1116)]);
					saData.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(31194), fields[ConfigValues.GetInt(1120)]);
					saData.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(5978), fields[ConfigValues.GetInt(1124)]);
					saData.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(31203), fields[ConfigValues.GetInt(1128)]);
					saData.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(24426), fields[ConfigValues.GetInt(1132)]);
					saData.Fill(dtData);
				}
				catch (Exception sqlEx) 
				{
					ErrorLogger.LogSiteError(sqlEx.ToString(), 
						ResourceStrings.GetString(271), 
						ConfigValues.GetInt(1136));
				}
				finally 
				{
					// Runs even after a failed fill, so the result depends only on how many rows
					// arrived; rows loaded before an error can still make this return the success
					// value.
					if (dtData.Rows.Count > ConfigValues.GetInt(1140))
					{
						retVal = ConfigValues.GetInt(1144) != 0;
					}
					CloseConnection();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Executes the given command text against the SQL Database.
		/// </summary>
		/// <param name="strSQL">the command text</param>
		/// <returns>true if the command succeeded otherwise false</returns>
		public bool RunCommand(string strSQL)
		{  
			bool retVal = ConfigValues.GetInt(1148) != 0;
			if (OpenConnection()) 
			{
				try 
				{
					// The text runs as given with no parameters, so callers must build it fully
					// before passing it in.
					new SqlCommand(strSQL, connection).ExecuteNonQuery();
					retVal = ConfigValues.GetInt(1152) != 0;
				}
				catch (Exception sqlEx) 
				{
					ErrorLogger.LogSiteError(sqlEx.ToString(), 
						ResourceStrings.GetString(271), 
						ConfigValues.GetInt(1156));
				}
				finally 
				{
					CloseConnection();
				}
			}
			return retVal;
		}
		#endregion
	}
}
