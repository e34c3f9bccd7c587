/*
 * Records firearm disposals in the database. Two overloads fill a DataTable from the
 * Insert_DisposalLog stored procedure for one compliance record, stamp destination and user
 * details onto every returned row, and write the table back through SqlUpdateDataTable. The export
 * variant also runs SPInsertExportDisposal once per row. The third overload runs
 * Exec_HandGunDispose for a single handgun and, if IsApprovalRequired is true, clears that
 * handgun's IsApproved flag. Each method opens with TryOpen, calls CloseConnection in finally, and
 * shows caught errors in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio;

public partial class DBConnect : IDisposable
	{
		/// <summary>
		/// Returns false when TryOpen fails or a SqlException occurs; otherwise it returns whatever
		/// SqlUpdateDataTable reports.
		/// </summary>
		public bool DisposeFirearms(string disDate, string disName, string disStreet1, string disStreet2, string disCity, string disState, string disZip, int user, int _4473ID, string distype)
		{
			bool flag = false;
			string cmdText = "Insert_DisposalLog";
			DataTable table = new DataTable();
			table.TableName = "DataGridView1";
			if (TryOpen())
			{
				try
				{
					SqlDataAdapter adapter = new SqlDataAdapter();
					adapter.SelectCommand = new SqlCommand(cmdText, connection);
					adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
					adapter.SelectCommand.Parameters.AddWithValue("@ComplianceID", _4473ID);
					// The rows are whatever the procedure returns for @ComplianceID. If it returns
					// no rows, the loop is skipped and an empty table is passed to
					// SqlUpdateDataTable.
					int num = adapter.Fill(table);
					int num3 = 0;
					while (num3 < table.Rows.Count)
					{
						DataRow row = table.Rows[num3];
						// The date string is parsed with the current culture and stored as
						// month/day/year text. An unparsable value throws FormatException, which
						// the SqlException handler does not catch, so it propagates after
						// CloseConnection runs.
						row["DT"] = Convert.ToDateTime(disDate).ToString("MM/dd/yyyy");
						table.Rows[num3]["DestinationName"] = disName;
						table.Rows[num3]["DestinationStreet"] = disStreet1;
						table.Rows[num3]["DestinationStreet2"] = disStreet2;
						table.Rows[num3]["DestinationCity"] = disCity;
						table.Rows[num3]["DestinationState"] = disState;
						table.Rows[num3]["DestinationZip"] = disZip;
						table.Rows[num3]["DispositionType"] = distype;
						table.Rows[num3]["UserID"] = user;
						num3 += 1;
					}
					flag = SqlUpdateDataTable(table, true);
				}
				catch (SqlException ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
				}
				finally
				{
					CloseConnection();
				}
			}
			return flag;
		}

		/// <summary>
		/// Export counterpart of DisposeFirearms. The row receives only the date, name, disposition
		/// type and user. Address, country and license values go to the separate export command
		/// instead.
		/// </summary>
		public bool ExportDispose(string disDate, string disName, string disStreet, string disCity, string disState, string disCountry, string disZip, string disLicense, string disIIC, int user, int _4473ID, string distype)
		{
			bool result = false;
			string cmdText = "Insert_DisposalLog";
			DataTable table = new DataTable();
			table.TableName = "DataGridView1";
			if (TryOpen())
			{
				try
				{
					SqlDataAdapter adapter = new SqlDataAdapter();
					adapter.SelectCommand = new SqlCommand(cmdText, connection);
					adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
					adapter.SelectCommand.Parameters.AddWithValue("@ComplianceID", _4473ID);
					adapter.Fill(table);
					for (int num = 0; num < table.Rows.Count; num += 1)
					{
						DataRow row = table.Rows[num];
						row["DT"] = Convert.ToDateTime(disDate).ToString("MM/dd/yyyy");
						table.Rows[num]["DestinationName"] = disName;
						table.Rows[num]["DispositionType"] = distype;
						table.Rows[num]["UserID"] = user;
						// @SerialNo is taken from the current row's ComplianceID column.
						SqlCommand sqlCommand = new SqlCommand("SPInsertExportDisposal", connection);
						SqlParameter value = sqlCommand.Parameters.AddWithValue("@SerialNo", Convert.ToString(table.Rows[num]["ComplianceID"]));
						SqlParameter value2 = sqlCommand.Parameters.AddWithValue("@Street", disStreet);
						SqlParameter value3 = sqlCommand.Parameters.AddWithValue("@City", disCity);
						SqlParameter value4 = sqlCommand.Parameters.AddWithValue("@State", disState);
						sqlCommand.Parameters.AddWithValue("@Country", disCountry);
						SqlParameter value5 = sqlCommand.Parameters.AddWithValue("@Zip", disZip);
						SqlParameter value6 = sqlCommand.Parameters.AddWithValue("@RecvLicense", disLicense);
						sqlCommand.Parameters.AddWithValue("@SentLicense", disIIC);
						// Each export insert runs immediately. If a later row or
						// SqlUpdateDataTable fails, inserts already executed are not undone by
						// this code.
						int num2 = sqlCommand.ExecuteNonQuery();
					}
					result = SqlUpdateDataTable(table, true);
				}
				catch (SqlException ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
		}

		/// <summary>
		/// Handgun overload, selected by its different parameter list. It calls a procedure
		/// directly instead of updating a filled table, and the country is always sent as USA.
		/// </summary>
		public bool DisposeFirearms(string disDate, string disName, string fflNumber, int firearmID, string disStreet1, string disStreet2, string disCity, string disState, string disZip, int userID)
		{
			bool flag = false;
			string cmdText = "Exec_HandGunDispose";
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(cmdText, connection);
					// @OptReturn is declared explicitly as DateTime and receives the parsed
					// disposal date.
					sqlCommand.Parameters.Add(new SqlParameter("@OptReturn", SqlDbType.DateTime));
					sqlCommand.Parameters["@OptReturn"].Value = Convert.ToDateTime(disDate);
					sqlCommand.Parameters.AddWithValue("@DestinationName", disName);
					sqlCommand.Parameters.AddWithValue("@DestinationStreet1", disStreet1);
					sqlCommand.Parameters.AddWithValue("@DestinationStreet2", disStreet2);
					sqlCommand.Parameters.AddWithValue("@DestinationCity", disCity);
					sqlCommand.Parameters.AddWithValue("@DestinationState", disState);
					sqlCommand.Parameters.AddWithValue("@DestinationZip", disZip);
					sqlCommand.Parameters.AddWithValue("@DestinationLicence", fflNumber);
					sqlCommand.Parameters.AddWithValue("@DestinationCountry", "USA");
					sqlCommand.Parameters.AddWithValue("@UserID", userID);
					sqlCommand.Parameters.AddWithValue("@HandgunID", firearmID);
					int num = sqlCommand.ExecuteNonQuery();
					if (IsApprovalRequired())
					{
						// The same command object and its parameters are reused, so @HandgunID in
						// this text binds to firearmID.
						cmdText = "update Handguns set IsApproved=0 where handgunid= @HandgunID";
						try
						{
							sqlCommand.CommandText = cmdText;
							// Errors from this update are swallowed by the empty catch, so the
							// method still reports success.
							num = sqlCommand.ExecuteNonQuery();
						}
						catch
						{
						}
					}
					// Set once the procedure executes without throwing, regardless of the
					// affected-row count in num.
					flag = true;
				}
				catch (Exception ex)
				{
					// Unlike the other two methods, this catches every exception type, including a
					// date parse failure.
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
				}
				finally
				{
					CloseConnection();
				}
			}
			return flag;
		}
	}
