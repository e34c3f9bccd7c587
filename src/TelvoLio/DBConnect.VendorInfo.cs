/*
 * Wraps SQL Server reads and writes for the Store, Users and Vendor tables as methods on the
 * shared DBConnect connection. Each method follows one sequence: TryOpen, build a parameterized
 * command on the shared connection, run it, pass any exception to MainClass.CatchException, and
 * close the connection in a finally block. A method whose TryOpen returns false runs no SQL. In
 * that case it returns its default: nothing, false, or an empty DataTable. Callers therefore need
 * no open or close calls around these methods, but the connection must be free when one is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    #region DBConnect Class

    public partial class DBConnect : IDisposable
    {
        #region Utilities

        /// <summary>
        /// Overwrites every address and flag column of the single Store row matching storeID in one
        /// statement. Every argument is written as given, so a caller that changes one field must
        /// still pass the current values for the rest.
        /// </summary>
        public void UpdateManStoreInfo(string FFL, string tradeName, string street1, string street2, string city, string state, string zip, bool manbit, int storeID)
        {
            string sql = "UPDATE Store SET FFL = @FFL, TradeName = @tradeName, Street1 = @street1, Street2 = @street2, City = @city, State = @state, Zip = @zip, ManBit = @manbit WHERE StoreID = @storeID";
            // The whole body depends on TryOpen succeeding. If it fails, the method returns
            // silently and no update is attempted.
            if (TryOpen())
            {
                try
                {
                    SqlCommand com = new SqlCommand(sql, connection);
                    com.Parameters.AddWithValue("@FFL", FFL);
                    com.Parameters.AddWithValue("@tradeName", tradeName);
                    com.Parameters.AddWithValue("@street1", street1);
                    com.Parameters.AddWithValue("@street2", street2);
                    com.Parameters.AddWithValue("@city", city);
                    com.Parameters.AddWithValue("@state", state);
                    com.Parameters.AddWithValue("@zip", zip);
                    com.Parameters.AddWithValue("@manbit", manbit);
                    com.Parameters.AddWithValue("@storeID", storeID);
                    int rowsAffected = com.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Errors are reported here rather than thrown, so the caller cannot tell from
                    // this void method whether the update took place.
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    // Runs after success or failure, so the shared connection is closed before the
                    // next DBConnect call tries to open it.
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns true once the UPDATE runs without an exception, however many rows matched. It
        /// returns false if the connection could not be opened or the command threw.
        /// </summary>
        public bool UpdateUserData(int user_id, string user_pass, string user_fullname, string user_title)
        {
            bool result = false;
            string sql = "UPDATE Users SET user_pass = @user_pass, user_fullname = @user_fullname, user_title = @user_title WHERE user_id = @user_id";
            if (TryOpen())
            {
                try
                {
                    SqlCommand com = new SqlCommand(sql, connection);
                    // The value passed in is stored exactly as given, with no transformation in
                    // this method.
                    com.Parameters.AddWithValue("@user_pass", user_pass);
                    com.Parameters.AddWithValue("@user_fullname", user_fullname);
                    com.Parameters.AddWithValue("@user_title", user_title);
                    com.Parameters.AddWithValue("@user_id", user_id);
                    int rowsAffected = com.ExecuteNonQuery();
                    // Set only after ExecuteNonQuery returns, so any exception on the line above
                    // leaves the result false.
                    result = true;
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Looks a vendor up by its VendorID and returns its FFL number, address pieces, dates and
        /// abb column. A missing ID gives a table with no rows rather than an error.
        /// </summary>
        public DataTable VendorInfo(int vendorID)
        {
            DataTable result = new DataTable();
            string sql = "SELECT FFLNumber, Street1, ZipCode, VerifiedDate, ExpireDate, abb FROM Vendor where VendorID = @vendorID";
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand(sql, connection);
                    da.SelectCommand.Parameters.AddWithValue("@vendorID", vendorID);
                    int rowsAffected = da.Fill(result);
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
            // Callers must check Rows.Count. An empty table can mean there was no match, the
            // connection failed, or an exception was handled above.
            return result;
        }

        /// <summary>
        /// Mirror of the ID overload, keyed on the FFL number. It returns VendorID in place of
        /// FFLNumber, so callers can map a license number back to its row. Several vendors sharing
        /// a number would all be returned.
        /// </summary>
        public DataTable VendorInfo(string fflnumber)
        {
            DataTable result = new DataTable();
            string sql = "SELECT VendorID, Street1, ZipCode, VerifiedDate, ExpireDate, abb FROM Vendor where fflNumber = @fflnumber";
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand(sql, connection);
                    da.SelectCommand.Parameters.AddWithValue("@fflnumber", fflnumber);
                    int rowsAffected = da.Fill(result);
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Produces one row per FFL status with its vendor count, in columns StatusCount and
        /// FFLStatus. A status no vendor falls into has no row at all, so callers should treat a
        /// missing status as zero.
        /// </summary>
        public DataTable GetStatusCounts()
        {
            DataTable result = new DataTable();
            // The CASE branches are tested in order. A NULL ExpireDate is Invalid. A future
            // ExpireDate is Valid when verifiedDate is set, otherwise Unverified. A past one is
            // Expired. An ExpireDate exactly equal to GETDATE() matches no earlier branch and
            // falls to ELSE Invalid. For example, a vendor expiring next year with no verified
            // date counts under Unverified.
            string sql = "SELECT COUNT(T.FFLStatus) AS StatusCount, T.FFLStatus FROM ( SELECT FFLNumber, CASE WHEN ExpireDate IS NULL THEN 'Invalid' WHEN (verifiedDate IS NOT NULL AND ExpireDate > GETDATE()) THEN 'Valid' WHEN (verifiedDate IS NULL AND ExpireDate > GETDATE()) THEN 'Unverified' WHEN ExpireDate < GETDATE() THEN 'Expired' ELSE 'Invalid' END AS FFLStatus FROM dbo.Vendor ) T GROUP BY T.FFLStatus";
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand(sql, connection);
                    int rowsAffected = da.Fill(result);
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Rewrites the FFL number, street, zip and both dates of the vendor with this ID. Because
        /// the dates are non-nullable DateTime values, this method cannot clear verifiedDate or
        /// expireDate back to NULL. Any caller relying on the Unverified or Invalid statuses above
        /// must use another path for that.
        /// </summary>
        public void UpdateVendor(int vendorID, string fflNumber, string street1, string zipcode, DateTime expireDate, DateTime verifiedDate)
        {
            string sql = "UPDATE Vendor SET verifiedDate = @verifiedDate, fflNumber = @fflNumber, street1 = @street1, zipcode = @zipcode, expireDate = @expireDate WHERE vendorID = @vendorID";
            if (TryOpen())
            {
                try
                {
                    SqlCommand com = new SqlCommand(sql, connection);
                    com.Parameters.AddWithValue("@verifiedDate", verifiedDate);
                    com.Parameters.AddWithValue("@fflNumber", fflNumber);
                    com.Parameters.AddWithValue("@street1", street1);
                    com.Parameters.AddWithValue("@zipcode", zipcode);
                    com.Parameters.AddWithValue("@expireDate", expireDate);
                    com.Parameters.AddWithValue("@vendorID", vendorID);
                    int rowsAffected = com.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Same update, but the row is found by its present FFL number. Passing a different
        /// fflNumber therefore renames the license while matching on the old one. Every row holding
        /// currentffl is changed.
        /// </summary>
        public void UpdateVendor(string currentffl, string fflNumber, string street1, string zipcode, DateTime expireDate, DateTime verifiedDate)
        {
            string sql = "UPDATE Vendor SET verifiedDate = @verifiedDate, fflNumber = @fflNumber, street1 = @street1, zipcode = @zipcode, expireDate = @expireDate WHERE fflNumber = @currentffl";
            if (TryOpen())
            {
                try
                {
                    SqlCommand com = new SqlCommand(sql, connection);
                    com.Parameters.AddWithValue("@verifiedDate", verifiedDate);
                    com.Parameters.AddWithValue("@fflNumber", fflNumber);
                    com.Parameters.AddWithValue("@street1", street1);
                    com.Parameters.AddWithValue("@zipcode", zipcode);
                    com.Parameters.AddWithValue("@expireDate", expireDate);
                    // Kept separate from @fflNumber so the WHERE clause matches the old value
                    // while SET writes the new one.
                    com.Parameters.AddWithValue("@currentffl", currentffl);
                    int rowsAffected = com.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Overload by vendor ID that also writes the phone column. The other fields are handled as
        /// in the first UpdateVendor.
        /// </summary>
        public void UpdateVendor(int vendorID, string fflNumber, string street1, string zipcode, string phone, DateTime expireDate, DateTime verifiedDate)
        {
            string sql = "UPDATE Vendor SET verifiedDate = @verifiedDate, fflNumber = @fflNumber, street1 = @street1, zipcode = @zipcode, expireDate = @expireDate, phone = @phone WHERE vendorID = @vendorID";
            if (TryOpen())
            {
                try
                {
                    SqlCommand com = new SqlCommand(sql, connection);
                    com.Parameters.AddWithValue("@verifiedDate", verifiedDate);
                    com.Parameters.AddWithValue("@fflNumber", fflNumber);
                    com.Parameters.AddWithValue("@street1", street1);
                    com.Parameters.AddWithValue("@zipcode", zipcode);
                    // Parameter order does not matter to SqlClient, which binds by name. This one
                    // can sit between zipcode and expireDate without matching the column order in
                    // the SQL.
                    com.Parameters.AddWithValue("@phone", phone);
                    com.Parameters.AddWithValue("@expireDate", expireDate);
                    com.Parameters.AddWithValue("@vendorID", vendorID);
                    int rowsAffected = com.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MainClass.CatchException(e, "Unknown Database Error", 11);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

    }
    #endregion
}
#endregion
