/*
 * Wraps vendor, item and background queries in SQL commands on the shared connection field. Each
 * method opens it with TryOpen and releases it with CloseConnection in a finally block, so every
 * call stands alone. The full UpdateVendor falls through to InsertVendor when no rows change, so a
 * vendor record is updated or inserted and its ID returned. Failures are either reported through
 * ErrorMessaging or silently swallowed, and the method then returns its default (0, an empty
 * string, or nothing).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

namespace TelvoLio
{
	public partial class DBConnect : IDisposable
	{
		/// <summary>
		/// Returns the vendor's ID. That is the given id when the stored procedure reports affected
		/// rows, and otherwise the ID from a fresh insert. Returns 0 without inserting when TryOpen
		/// fails.
		/// </summary>
		public int UpdateVendor(int id, string name, string street1, string street2, string city, string state, string zip, string phone, string fflNumber, DateTime expirationdate, DateTime lastverifieddate)
		{
			string text = "usp_Update_Vendor";
			int num = 0;
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(text, this.connection);
					sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
					_ = sqlCommand.Parameters.Add("@vendorName", name);
					_ = sqlCommand.Parameters.Add("@fflNumber", fflNumber);
					_ = sqlCommand.Parameters.Add("@street1", street1);
					_ = sqlCommand.Parameters.Add("@street2", street2);
					_ = sqlCommand.Parameters.Add("@city", city);
					_ = sqlCommand.Parameters.Add("@state", state);
					_ = sqlCommand.Parameters.Add("@zip", zip);
					_ = sqlCommand.Parameters.Add("@phone", phone);
					_ = sqlCommand.Parameters.Add("@expirationdate", expirationdate);
					_ = sqlCommand.Parameters.Add("@lastverifieddate", lastverifieddate);
					_ = sqlCommand.Parameters.Add("@vendorID", id);
					num = sqlCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					ErrorMessaging.showErrorMessage(ex.Message, "Error Code : UpdateVendor", ErrorSeverity.ApplicationWillContinue);
				}
				finally
				{
					// The connection is closed before the fallback below because InsertVendor
					// opens it again itself through TryOpen.
					_ = CloseConnection();
					// num stays 0 both when no row matched and when the update threw, so either
					// case attempts an insert with tabsort 3.
					if (num == 0)
					{
						num = InsertVendor(name, street1, street2, city, state, zip, phone, fflNumber, expirationdate, lastverifieddate, 3);
					}
					else
					{
						num = id;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Returns the ID produced by the insert procedure, or 0 when the connection cannot be
		/// opened or the call fails.
		/// </summary>
		public int InsertVendor(string name, string street1, string street2, string city, string state, string zip, string phone, string fflNumber, DateTime expirationdate, DateTime lastverifieddate, int tabsort = 3)
		{
			int result = 0;
			string cmdText = "usp_Insert_Vendor";
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(cmdText, this.connection);
					sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
					_ = sqlCommand.Parameters.Add("@vendorName", name);
					_ = sqlCommand.Parameters.Add("@fflNumber", fflNumber);
					_ = sqlCommand.Parameters.Add("@street1", street1);
					_ = sqlCommand.Parameters.Add("@street2", street2);
					_ = sqlCommand.Parameters.Add("@city", city);
					_ = sqlCommand.Parameters.Add("@state", state);
					_ = sqlCommand.Parameters.Add("@zip", zip);
					_ = sqlCommand.Parameters.Add("@phone", phone);
					_ = sqlCommand.Parameters.Add("@expirationdate", expirationdate);
					_ = sqlCommand.Parameters.Add("@lastverifieddate", lastverifieddate);
					_ = sqlCommand.Parameters.Add("@tabsort", tabsort);
					// The cast needs the procedure's first value to be a boxed int. A null or any
					// other type throws, is reported, and leaves result at 0.
					result = (int)sqlCommand.ExecuteScalar();
				}
				catch (Exception ex)
				{
					ErrorMessaging.showErrorMessage(ex.Message, "Error Code : UpdateVendor", ErrorSeverity.ApplicationWillContinue);
				}
				finally
				{
					_ = CloseConnection();
				}
			}
			return result;
		}

		/// <summary>
		/// Changes only curFFLNumber, using inline SQL rather than a stored procedure. The
		/// affected-row count is discarded, so a vendorID that matches nothing goes unnoticed.
		/// </summary>
		public void UpdateVendor(int vendorID, string fflNumber)
		{
			string text = "UPDATE TBL_Vendor SET curFFLNumber = @fflNumber WHERE VendorID = @vendorID";
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(text, this.connection);
					_ = sqlCommand.Parameters.Add("@fflNumber", fflNumber);
					_ = sqlCommand.Parameters.Add("@vendorID", vendorID);
					_ = sqlCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					ErrorMessaging.showErrorMessage(ex.Message, "Error Code : UpdateVendor", ErrorSeverity.ApplicationWillContinue);
				}
				finally
				{
					_ = CloseConnection();
				}
			}
		}

		public int GetVendorID(string fflnumber)
		{
			string cmdText = "SELECT VendorID from TBL_Vendor WHERE curFFLNumber = @fflnumber";
			int result = 0;
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(cmdText, this.connection);
					_ = sqlCommand.Parameters.Add("@fflNumber", fflnumber);
					// With no matching row, ExecuteScalar gives null, which becomes an empty
					// string. Convert.ToInt32 then throws, and the empty catch leaves result at 0.
					// If several vendors share the number, the first returned row's ID is used.
					result = Convert.ToInt32(sqlCommand.ExecuteScalar()?.ToString() ?? string.Empty);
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

		public void UpdateDROS(string dis, string DROS)
		{
			// Updates every item row whose DisNumber matches. A dis that matches nothing changes
			// no rows and raises no error.
			string text = "UPDATE TBL_Item SET ReleaseDate = @DROS WHERE DisNumber = @dis";
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(text, this.connection);
					_ = sqlCommand.Parameters.Add("@DROS", DROS);
					_ = sqlCommand.Parameters.Add("@dis", dis);
					_ = sqlCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					ErrorMessaging.showErrorMessage(ex.Message, "Error Code : UpdateVendor", ErrorSeverity.ApplicationWillContinue);
				}
				finally
				{
					_ = CloseConnection();
				}
			}
		}

		/// <summary>
		/// Returns the background's numeric status, or 0 when the row is missing, the status is
		/// null or not an integer, or the query fails. Callers cannot tell a stored 0 from these
		/// cases.
		/// </summary>
		public int Check_Status(string LastID)
		{
			string cmdText = "SELECT [Status] FROM TBL_Backgrounds WHERE BgID = @LastID";
			int result = 0;
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(cmdText, this.connection);
					_ = sqlCommand.Parameters.Add("@LastID", LastID);
					result = Convert.ToInt32(sqlCommand.ExecuteScalar()?.ToString() ?? string.Empty);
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

		/// <summary>
		/// Yields an empty string when there is no row, the value is null, or the query fails.
		/// </summary>
		public string Check_NIC_Status(int ID)
		{
			string cmdText = "SELECT [nics_check_result] FROM [TBL_Background] WHERE id = @Id";
			string result = string.Empty;
			if (TryOpen())
			{
				try
				{
					SqlCommand sqlCommand = new SqlCommand(cmdText, this.connection);
					_ = sqlCommand.Parameters.Add("@id", ID);
					result = sqlCommand.ExecuteScalar()?.ToString() ?? string.Empty;
				}
				catch
				{
				}
				finally
				{
					_ = CloseConnection();
				}
			}
			// The result is normalized, so a stored " proceed " is returned as "PROCEED".
			return result.Trim().ToUpper();
		}
	}
}
