/*
 * Vendor lookup, insert, update and duplicate checks, plus a few single-row and schema queries,
 * all against the database named by ConnectionString. Every method opens its own SqlConnection and
 * disposes it before returning, so no connection state is shared between calls. InsertVendor
 * returns the new key, which UpdateVendor later expects in record.VendorID.
 */
using Dapper;
using System.Data;
using System.Data.SqlClient;
using TelvoLio.Models;
using System;
using System.Linq;

namespace TelvoLio
{
	public partial class DataAccess : IDisposable
	{
		public int GetVendorID(string fflnumber)
		{
			// Only the first three colon-separated parts are kept and rejoined, so "A:B:C:D"
			// becomes "A:B:C". Input with fewer than three parts throws IndexOutOfRangeException
			// here, outside the try.
			string text = fflnumber;
			char[] separator = new char[] { ':' };
			string[] array = text.Split(separator);
			string[] array2 = new string[] { array[0], ":", array[1], ":", array[2] };
			string sql = string.Concat(array2);
			DynamicParameters dynamicParameters = new DynamicParameters();
			dynamicParameters.Add("FFLNUMBER", sql, null, null, null, null, null);
			string text2 = "GetVendorID";
			int result = 0;
			IDbConnection connection = new SqlConnection(this.ConnectionString);
			try
			{
				// Any failure in the call is caught and yields 0, so callers cannot tell a
				// database error from a missing vendor.
				result = connection.ExecuteScalar<int>(text2, dynamicParameters, null, null, null);
			}
			catch
			{
				return result;
			}
			finally
			{
				if (connection != null)
				{
					connection.Dispose();
				}
			}
			return result;
		}

		public int InsertVendor(Vendor_Model record)
		{
			DynamicParameters dynamicParameters = new DynamicParameters();
			// VendorID is an output parameter, so the procedure fills it with the new row's key,
			// which is read back after Execute.
			dynamicParameters.Add("VendorID", null, new DbType?(DbType.Int32), new ParameterDirection?(ParameterDirection.Output), null, null, null);
			dynamicParameters.Add("LICENSEE_NAME", record.LICENSEE_NAME, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_ADDRESS1", record.PREMISE_ADDRESS1, null, null, null, null, null);
			dynamicParameters.Add("PREMISS_ADDRESS2", record.PREMISS_ADDRESS2, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_CITY", record.PREMISE_CITY, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_STATE", record.PREMISE_STATE, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_ZIP_CODE", record.PREMISE_ZIP_CODE, null, null, null, null, null);
			dynamicParameters.Add("FFLTYPE", record.FFLTYPE, null, null, null, null, null);
			dynamicParameters.Add("FFLNUMBER", record.FFLNUMBER, null, null, null, null, null);
			dynamicParameters.Add("EXPIRATION_DATE", record.EXPIRATION_DATE, null, null, null, null, null);
			dynamicParameters.Add("IS_SOT", record.IS_SOT, null, null, null, null, null);
			dynamicParameters.Add("IMPORTED", record.IMPORTED, null, null, null, null, null);
			using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
			{
				dbConnection.Execute("InsertVendor", dynamicParameters, null, null, new CommandType?(CommandType.StoredProcedure));
				// Reading it only works after Execute has finished; the "@" prefix still finds the
				// parameter added as "VendorID".
				int result = dynamicParameters.Get<int>("@VendorID");
				return result;
			}
		}

		public void UpdateVendor(Vendor_Model record)
		{
			DynamicParameters dynamicParameters = new DynamicParameters();
			// The existing key picks the row to change. Unlike InsertVendor, IMPORTED is not
			// passed.
			dynamicParameters.Add("VendorID", record.VendorID, null, null, null, null, null);
			dynamicParameters.Add("LICENSEE_NAME", record.LICENSEE_NAME, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_ADDRESS1", record.PREMISE_ADDRESS1, null, null, null, null, null);
			dynamicParameters.Add("PREMISS_ADDRESS2", record.PREMISS_ADDRESS2, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_CITY", record.PREMISE_CITY, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_STATE", record.PREMISE_STATE, null, null, null, null, null);
			dynamicParameters.Add("PREMISE_ZIP_CODE", record.PREMISE_ZIP_CODE, null, null, null, null, null);
			dynamicParameters.Add("FFLTYPE", record.FFLTYPE, null, null, null, null, null);
			dynamicParameters.Add("FFLNUMBER", record.FFLNUMBER, null, null, null, null, null);
			dynamicParameters.Add("EXPIRATION_DATE", record.EXPIRATION_DATE, null, null, null, null, null);
			dynamicParameters.Add("IS_SOT", record.IS_SOT, null, null, null, null, null);
			using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
			{
				dbConnection.Execute("UpdateVendor", dynamicParameters, null, null, new CommandType?(CommandType.StoredProcedure));
			}
		}

		public int checkDupVendor(string fflnumber)
		{
			DynamicParameters dynamicParameters = new DynamicParameters();
			dynamicParameters.Add("FFLNUMBER", fflnumber, null, null, null, null, null);
			// Returns how many Vendor rows hold this exact number, so 0 means none. The value is
			// matched as given, without the three-part trimming GetVendorID applies.
			string sql = "SELECT COUNT(1) FROM Vendor WHERE fflnumber = @FFLNUMBER";
			int result = 0;
			using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
			{
				result = dbConnection.ExecuteScalar<int>(sql, dynamicParameters, null, null, null);
			}
			return result;
		}

		public bool CheckForTable(string tableName, bool manufacturing = false)
		{
			string sql = "select count(1) from information_schema.tables where table_name = @tableName";
			using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
			{
				// The connection is opened explicitly because ChangeDatabase needs an open
				// connection.
				dbConnection.Open();
				if (manufacturing)
				{
					dbConnection.ChangeDatabase("FTransfer");
				}
				// The count converts to bool, so 0 gives false and any match gives true.
				return dbConnection.ExecuteScalar<bool>(sql, new { tableName = tableName }, null, null, null);
			}
		}

		public bool RunRawSQL(string query)
		{
			bool result;
			try
			{
				using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
				{
					// The query text runs as given, and the first column of the first row converts
					// to bool. Any exception gives false.
					result = dbConnection.ExecuteScalar<bool>(query, null, null, null, null);
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public Store_Model GetStore()
		{
			Store_Model result;
			try
			{
				using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
				{
					// First throws when Store is empty. The catch turns that, or any other error,
					// into a new Store_Model.
					result = dbConnection.Query<Store_Model>("SELECT * FROM Store", null, null, true, null, null).First<Store_Model>();
				}
			}
			catch
			{
				result = new Store_Model();
			}
			return result;
		}

		public CT4473 GetCT4473ByID(int id)
		{
			CT4473 result;
			using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
			{
				// There is no catch, so when no row has this ID, First throws
				// InvalidOperationException to the caller.
				result = dbConnection.Query<CT4473>("SELECT * FROM CT4473 WHERE ID = @id", new
				{
					id = id
				}, null, true, null, null).First<CT4473>();
			}
			return result;
		}

		public CTTempFirearm_Model GetCTFirearmById(int firearmid)
		{
			CTTempFirearm_Model result;
			using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
			{
				// Rows from CTFirearm map by column name onto CTTempFirearm_Model. When nothing
				// matches, First throws.
				result = dbConnection.Query<CTTempFirearm_Model>("Select * FROM CTFirearm WHERE FirearmID = @firearmid", new
				{
					firearmid = firearmid
				}, null, true, null, null).First<CTTempFirearm_Model>();
			}
			return result;
		}
	}
}
