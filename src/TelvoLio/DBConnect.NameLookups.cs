/*
 * Database helpers on the shared connection: one per-firearm write plus lookups of countries,
 * states, user names, acquire types, vendor strings, firearm action history and module buttons.
 * Each method calls TryOpen, runs its command inside a try, and calls CloseConnection in a
 * finally. On failure most methods pass the exception text to Functions.newShowException, while
 * the two user-name lookups drop it silently. Either way the caller gets its default: false, an
 * empty string, an empty table or empty lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio
{
	public partial class DBConnect : IDisposable
	{
		/// <summary>
		/// Runs one command per row of firearmDT. Each run uses the disposal date, the buyer fields
		/// from the first row of buyerDT, and that row's safe_keeping_date. Returns true only if at
		/// least one row ran and nothing threw. An empty firearmDT returns false.
		/// </summary>
		public bool DisposeNFAItems(string disDate, DataTable buyerDT, DataTable firearmDT, int userID)
		{
			bool result = false;

			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand("SELECT MIN(t.disposal_date) AS disposal_date_start, MAX(t.disposal_date) AS disposal_date_end FROM (SELECT DISTINCT disposal_date FROM dbo.NFA_Disposal WHERE (NFA_B_assign = @nfab) AND ((NFA_B_E_used IS NULL) OR (NFA_B_E_used = '') ) AND ((NFA_M_used IS NULL) OR (NFA_M_used = '') )) t", connection);
					// An empty buyerDT, or a disDate that Convert.ToDateTime cannot parse, throws
					// inside this loop and ends in the catch with a false result.
					foreach (DataRow row in firearmDT.Rows)
					{
						SqlParameter sqlParameter = sqlCommand.Parameters.Add(new SqlParameter("@nfab", SqlDbType.DateTime));

						sqlCommand.Parameters["@nfab"].Value = Convert.ToDateTime(disDate);

						SqlParameter sqlParameter2 = sqlCommand.Parameters.AddWithValue("@legal_name", buyerDT.Rows[0]["legal_name"].ToString());
						SqlParameter sqlParameter3 = sqlCommand.Parameters.AddWithValue("@premise", buyerDT.Rows[0]["premise_street"].ToString());
						sqlCommand.Parameters.AddWithValue("@mailing", buyerDT.Rows[0]["mailing_address"].ToString());
						SqlParameter sqlParameter5 = sqlCommand.Parameters.AddWithValue("@phone", buyerDT.Rows[0]["phone_number"].ToString());
						SqlParameter sqlParameter6 = sqlCommand.Parameters.AddWithValue("@email", buyerDT.Rows[0]["email"].ToString());
						SqlParameter sqlParameter7 = sqlCommand.Parameters.AddWithValue("@lic_num", buyerDT.Rows[0]["lic_num"].ToString());
						SqlParameter sqlParameter11 = sqlCommand.Parameters.AddWithValue("@f_i", "0");
						SqlParameter sqlParameter13 = sqlCommand.Parameters.AddWithValue("@userid", userID);
						SqlParameter sqlParameter15 = sqlCommand.Parameters.AddWithValue("@safe_keeping_date", Convert.ToDateTime(row["safe_keeping_date"]));

						_ = sqlCommand.ExecuteNonQuery();

						// Clearing here means the next row rebuilds every parameter from an empty
						// collection.
						sqlCommand.Parameters.Clear();

						result = true;
					}
				}
				catch (Exception ex)
				{
					Functions.newShowException(ex.ToString(), "Error", 0);

					result = false;
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return result;
		}

		public string Get_Country(string long_country)
		{
			string result = "";

			if (TryOpen())
			{
				try
				{
					var sqlCommand = new SqlCommand("SELECT short_country FROM [dbo].lib_countries WHERE (convert(varchar(max),long_country) = @long_country)", connection);

					sqlCommand.Parameters.AddWithValue("@long_country", long_country);

					// ExecuteScalar gives null when no row matches. Convert.ToString turns both
					// null and DBNull into an empty string, so an unknown country yields "".
					result = Convert.ToString(sqlCommand.ExecuteScalar());
				}
				catch (Exception ex)
				{
					Functions.newShowException(ex.ToString(), "Error", 0);
				}
				finally
				{
					bool flag = CloseConnection();
				}
			}

			return result;
		}

		public string Get_State(string short_state)
		{
			string result = "";

			if (TryOpen())
			{
				try
				{
					var sqlCommand = new SqlCommand("SELECT long_state FROM [dbo].lib_states WHERE (short_state = @short_state)", connection);

					sqlCommand.Parameters.AddWithValue("@short_state", short_state);

					// As with Get_Country, a missing or NULL state maps to an empty string.
					result = Convert.ToString(sqlCommand.ExecuteScalar());
				}
				catch (Exception ex)
				{
					Functions.newShowException(ex.ToString(), "Error", 0);
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return result;
		}

		public string Get_UserName(int user_id)
		{
			string result = string.Empty;

			if (TryOpen())
			{
				try
				{
					var sqlCommand = new SqlCommand("SELECT UserName FROM [dbo].[users] WHERE (userid = @userid)", connection);

					sqlCommand.Parameters.AddWithValue("@userid", user_id);

					// Any failure in this lookup is swallowed by the empty catch, so callers
					// cannot tell an error from an unknown user id.
					result = Convert.ToString(sqlCommand.ExecuteScalar());
				}
				catch
				{
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return result;
		}

		public string Get_UserFullName(string user_name)
		{
			string result = string.Empty;

			if (TryOpen())
			{
				// This switches the shared connection to EllaVanData before the query.
				// CloseConnection runs afterwards either way.
				connection.ChangeDatabase("EllaVanData");

				try
				{
					// Under SQL Server's default null-concatenation setting, a NULL FName or LName
					// makes the whole fullname NULL, which comes back as an empty string.
					var sqlCommand = new SqlCommand("SELECT FName + ' ' + LName AS fullname FROM [dbo].users WHERE (UserName = @username)", connection);

					sqlCommand.Parameters.AddWithValue("@username", user_name);

					result = Convert.ToString(sqlCommand.ExecuteScalar());
				}
				catch
				{
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return result;
		}

		public DataTable GetAcquireTypes()
		{
			DataTable dataTable = new DataTable();

			if (TryOpen())
			{
				try
				{
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();

					// Aliasing Type as label gives the table a "label" column for display. The
					// rows come sorted by type name.
					sqlDataAdapter.SelectCommand = new SqlCommand
					("SELECT Id, Type AS label, Migrated, Vendor, Description, LastUpdated FROM dbo.Acquire_type ORDER BY Type", connection);

					// Fill keeps whatever rows it loaded before an exception. After a failed
					// TryOpen the table is returned with no rows and no columns.
					_ = sqlDataAdapter.Fill(dataTable);
				}
				catch (Exception ex)
				{
					Functions.newShowException(ex.ToString(), "Error", 0);
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return dataTable;
		}

		public DataTable GetVendorStrings()
		{
			DataTable dataTable = new DataTable();

			if (TryOpen())
			{
				try
				{
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();

					// This query also aliases its display column as label, here Vendor, to match
					// the acquire-type table.
					sqlDataAdapter.SelectCommand = new SqlCommand("SELECT Id, Vendor AS label, VendorString FROM dbo.VendorString ORDER BY Vendor", connection);

					_ = sqlDataAdapter.Fill(dataTable);
				}
				catch (Exception ex)
				{
					Functions.newShowException(ex.ToString(), "Error", 0);
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return dataTable;
		}

		public DataTable GetActionHistory(int id)
		{
			DataTable dataTable = new DataTable();

			if (TryOpen())
			{
				try
				{
					var sqlDataAdapter = new SqlDataAdapter();

					// The LEFT OUTER JOIN keeps history rows whose user_id has no user, and those
					// rows get a NULL UserName. The date column drops the time, but the sort still
					// uses the full created_date, newest first.
					sqlDataAdapter.SelectCommand = new SqlCommand
					("SELECT f.user_id, CONVERT(Date, f.created_date) as date, f.action, u.FName +' '+ u.LName AS UserName FROM dbo.firearms_history f " +
					 "LEFT OUTER JOIN dbo.users u ON f.user_id = u.UserID WHERE f.acquire_ellavan_id = @id ORDER BY f.created_date DESC", connection);

					sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@id", id);

					_ = sqlDataAdapter.Fill(dataTable);
				}
				catch (Exception ex)
				{
					Functions.newShowException(ex.ToString(), "Error", 0);
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Returns two index-aligned lists: entry i of list[0] is a button name, and entry i of
		/// list[1] is that button's module id as text. The query reads from the [user-modules]
		/// database rather than the connection's current one.
		/// </summary>
		public List<string>[] GetAllModuleButtons(string module_type = "telvolio")
		{
			var list = new List<string>[2];

			list[0] = new List<string>();
			list[1] = new List<string>();

			if (TryOpen())
			{
				try
				{
					var sqlCommand = new SqlCommand("SELECT btn_name, CASE WHEN use_module_id = 0 THEN NULL ELSE use_module_id END AS use_module_id FROM [user-modules].dbo.module_buttons WHERE (module_type = @module_type)", connection);

					sqlCommand.Parameters.AddWithValue("@module_type", module_type);

					var sqlDataReader = sqlCommand.ExecuteReader();

					while (sqlDataReader.Read())
					{
						list[0].Add(sqlDataReader["btn_name"]?.ToString() + string.Empty);
						// The CASE turns a use_module_id of 0 into NULL. The reader returns that
						// as DBNull, whose ToString is "". So a row ("Save", 0) adds "Save" to
						// list[0] and "" to list[1], the same as a NULL id.
						list[1].Add(sqlDataReader["use_module_id"]?.ToString() + string.Empty);
					}
				}
				catch (Exception ex)
				{
					// Rows read before an exception stay in both lists, so a partial result is
					// still returned.
					Functions.newShowException(ex.ToString(), "Error", 0);
				}
				finally
				{
					_ = CloseConnection();
				}
			}

			return list;
		}
	}
}
