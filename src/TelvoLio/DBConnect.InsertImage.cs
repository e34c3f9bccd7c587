/*
 * Writes rows into SQL Server tables through the shared connection of the partial DBConnect class:
 * firearm consignments, user permissions, zip codes, settings, machine settings, backup files,
 * acquire types, firearm images and heartbeat check-ins. It also reads firearm images back. Every
 * method follows one pattern: build a parameterized command, call TryOpen, run the command on the
 * shared connection, and call CloseConnection in a finally block, so the connection is closed
 * whether the command succeeds, throws or returns early. When TryOpen fails, nothing is sent and
 * the method falls back to its default result. Methods differ in how they handle failures: some
 * log the message with a code, one retries as an update, and the rest swallow the exception and
 * return a default.
 */
using System;
using System.Data.Sql;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Management;
using System.Net.NetworkInformation;
using TelvoLio.Utility;
using Singletons;


namespace TelvoLio
{
    public partial class DBConnect
    {
        /************************************
         * 
         * INSERT methods
         * 
         * **********************************/

        #region Consignment

        public void Insert_FirearmConsignment(int firearm_id, DateTime acquire_date, string acquire_name)
        {
            // Records a consignment without a disposition date. The disposition_date column is
            // left out of the column list, so it takes whatever the table supplies. Nothing is
            // returned, so a caller cannot tell whether the row was written.
            string SQL = "INSERT INTO ffl_firearm_consignments (firearm_id, acquire_date, acquire_name) VALUES (@firearm_id, @acquire_date, @acquire_name); SELECT SCOPE_IDENTITY();";

            // When TryOpen returns false, the method ends without touching the database or logging
            // anything.
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter firearm_id_param = cmd.Parameters.AddWithValue("@firearm_id", firearm_id);
                    cmd.Parameters.AddWithValue("@acquire_date", acquire_date);
                    SqlParameter acquire_name_param = cmd.Parameters.AddWithValue("@acquire_name", acquire_name);

                    int ret = cmd.ExecuteNonQuery();

                    return;
                }
                catch (Exception e)
                {
                    // Any failure, such as a constraint violation or a dropped connection, is
                    // logged with its message and a code specific to this method, then swallowed;
                    // the finally block still closes the connection.
                    Log.Exception(e.Message, "DBConnect", IntConstants.GetFlag(3860));
                    return;
                }
                finally { bool closed = CloseConnection(); }
            }
        }

        /// <summary>
        /// Same as the overload above, but also stores a disposition date, for callers that already
        /// know it; failures are logged under a separate code.
        /// </summary>
        public void Insert_FirearmConsignment(int firearm_id, DateTime acquire_date, string acquire_name, DateTime disposition_date)
        {
            string SQL = "INSERT INTO ffl_firearm_consignments (firearm_id, acquire_date, acquire_name, disposition_date) VALUES (@firearm_id, @acquire_date, @acquire_name, @disposition_date); SELECT SCOPE_IDENTITY();";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter firearm_id_param = cmd.Parameters.AddWithValue("@firearm_id", firearm_id);
                    SqlParameter acquire_date_param = cmd.Parameters.AddWithValue("@acquire_date", acquire_date);
                    SqlParameter acquire_name_param = cmd.Parameters.AddWithValue("@acquire_name", acquire_name);
                    SqlParameter disposition_date_param = cmd.Parameters.AddWithValue("@disposition_date", disposition_date);

                    int ret = cmd.ExecuteNonQuery();

                    return;
                }
                catch (Exception e)
                {
                    Log.Exception(e.Message, "DBConnect", IntConstants.GetFlag(3864));
                    return;
                }
                finally { bool closed = CloseConnection(); }
            }

        }

        #endregion

        #region Users

        /// <summary>
        /// Grants one module to one user by adding a row. Nothing checks for an existing pair, so
        /// duplicates depend on the table's constraints, and a rejected insert is only logged.
        /// </summary>
        public void Insert_Permission(int user_id, int module_id)
        {
            string SQL = "INSERT INTO tbl_permissions (user_id, module_id) VALUES (@user_id, @module_id); SELECT SCOPE_IDENTITY();";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter user_id_param = cmd.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter module_id_param = cmd.Parameters.AddWithValue("@module_id", module_id);

                    int ret = cmd.ExecuteNonQuery();

                    return;
                }
                catch (Exception e)
                {
                    Log.Exception(e.Message, "DBConnect", IntConstants.GetFlag(3868));
                    return;
                }
                finally { bool closed = CloseConnection(); }
            }

        }

        #endregion

        #region Zip

        /// <summary>
        /// Adds one city, county, state and zip code row, with all four values passed exactly as
        /// given, without trimming or validation.
        /// </summary>
        public void Insert_Zip(string city, string county, string state, string zipcode)
        {
            string SQL = "INSERT INTO ffl_zip_codes (city, county, state, zip_code) VALUES (@city, @county, @state, @zipcode); SELECT SCOPE_IDENTITY();";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    cmd.Parameters.AddWithValue("@city", city);
                    SqlParameter county_param = cmd.Parameters.AddWithValue("@county", county);
                    SqlParameter state_param = cmd.Parameters.AddWithValue("@state", state);
                    SqlParameter zipcode_param = cmd.Parameters.AddWithValue("@zipcode", zipcode);

                    int ret = cmd.ExecuteNonQuery();

                    return;
                }
                catch (Exception e)
                {
                    Log.Exception(e.Message, "DBConnect", IntConstants.GetFlag(3872));
                    return;
                }
                finally { bool closed = CloseConnection(); }
            }

        }

        #endregion

        #region Settings

        /// <summary>
        /// Stores a named setting as an upsert: it tries an insert first and turns a duplicate-key
        /// failure into an update.
        /// </summary>
        public void Insert_Setting(string name, string value)
        {
            // A null or empty value is never stored. The method returns before opening the
            // connection, so an existing setting keeps its old value.
            if (String.IsNullOrEmpty(value)) return;

            string SQL = "INSERT INTO ffl_settings (name, value) VALUES (@name, @value)";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    // The @ before these literals marks a verbatim string, not part of the text,
                    // so the names passed are name and value.
                    SqlParameter name_param = cmd.Parameters.AddWithValue(@"name", name);
                    cmd.Parameters.AddWithValue(@"value", value);
                    int ret = cmd.ExecuteNonQuery();

                    return;

                }
                catch (SqlException e)
                {
                    // SQL Server error 2627 is a unique-key violation, meaning a row with this
                    // name already exists, so the value is written through Update_Setting instead.
                    // Any other SqlException is dropped without logging. Exceptions of other types
                    // are not caught here and reach the caller after the connection is closed.
                    if (e.Errors[0].Number == 2627)
                    {
                        Update_Setting(name, value);
                    }
                    return;
                }
                finally { CloseConnection(); }
            }
        }

        #endregion

        #region Machine Settings

        /// <summary>
        /// Adds a per-machine setting row keyed by machine_id and name. Unlike Insert_Setting,
        /// there is no duplicate fallback, and every exception is swallowed without logging, so the
        /// caller gets no sign of failure.
        /// </summary>
        public void Insert_MachineSetting(string machine_id, string setting, string setting_value)
        {
            string SQL = "INSERT INTO Settings (machine_id, name, value) VALUES(@machine_id, @setting, @setting_value); SELECT SCOPE_IDENTITY();";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter machine_id_param = cmd.Parameters.AddWithValue(@"machine_id", machine_id);
                    SqlParameter setting_param = cmd.Parameters.AddWithValue(@"setting", setting);
                    cmd.Parameters.AddWithValue("@setting_value", setting_value);
                    int ret = cmd.ExecuteNonQuery();

                    return;
                }
                catch
                {
                    return;
                }
                finally { bool closed = CloseConnection(); }

            }

        }
        #endregion

        #region BackupFile

        /// <summary>
        /// Stores the given backup_file string as one row; as in Insert_MachineSetting, any error
        /// is silently ignored.
        /// </summary>
        public void Insert_BackupFile(string backup_file)
        {
            string SQL = "INSERT INTO ffl_backup_file (backup_file) VALUES (@backup_file); SELECT SCOPE_IDENTITY();";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    cmd.Parameters.AddWithValue("@backup_file", backup_file);
                    int ret = cmd.ExecuteNonQuery();

                    return;
                }
                catch
                {
                    return;
                }
                finally { CloseConnection(); }

            }

        }
        #endregion

        #region AcquireType

        /// <summary>
        /// Adds an acquire type with its definition and reports whether the insert ran.
        /// </summary>
        public bool InsertAcquireType(string acquireType, string def)
        {
            bool retVal = false;
            string SQL = "INSERT INTO eighteeng_acquire_types (acquire_type, def) VALUES (@acquire_type, @def)";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter name_param = cmd.Parameters.AddWithValue(@"acquire_type", acquireType);
                    SqlParameter value_param = cmd.Parameters.AddWithValue(@"def", def);
                    int ret = cmd.ExecuteNonQuery();
                    // ExecuteNonQuery returns the affected row count (1 for this insert) or -1
                    // when the server suppresses counts, so any run that does not throw yields
                    // true; only an exception leaves retVal false.
                    retVal = ret >= 0 ? true : false;
                }
                catch (Exception e)
                {
                    Log.Exception(e.Message, "DBConnect", IntConstants.GetFlag(3892));
                }
                finally { CloseConnection(); }

            }

            return retVal;
        }

        #endregion


        #region Image
        /// <summary>
        /// Stores one image for a firearm under a numeric type. It always adds a new row, so
        /// calling it twice for the same firearm and type leaves two rows unless the table forbids
        /// it.
        /// </summary>
        public bool InsertImage(int firearm_id, int type, byte[] image)
        {
            bool retVal = false;
            string SQL = "INSERT INTO ffl_firearm_images (firearm_id, type, image)  VALUES (@firearm_id, @type, @image)";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter firearm_id_param = cmd.Parameters.AddWithValue(@"firearm_id", firearm_id);
                    SqlParameter type_param = cmd.Parameters.AddWithValue(@"type", type);
                    // The parameter is typed as SqlDbType.Image explicitly, so the byte array is
                    // sent as image data rather than having its type inferred.
                    cmd.Parameters.Add("@image", SqlDbType.Image).Value = image;
                    int ret = cmd.ExecuteNonQuery();

                    // True only when the server reports at least one inserted row; every exception
                    // is swallowed, so a failure simply returns false.
                    if (ret > 0) retVal = true;
                }
                catch { }
                finally { bool closed = CloseConnection(); }
            }

            return retVal;
        }

        public bool UpdateImage(int firearm_id, int type, byte[] image)
        {
            bool retVal = false;

            // Only this firearm's image of this type is overwritten.
            string SQL = "UPDATE ffl_firearm_images SET image = @image WHERE firearm_id = @firearm_id AND type = @type";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    cmd.Parameters.AddWithValue(@"firearm_id", firearm_id);
                    cmd.Parameters.AddWithValue(@"type", type);
                    // Typed the same way as in InsertImage, so both methods send the bytes as
                    // image data.
                    cmd.Parameters.Add("@image", SqlDbType.Image).Value = image;
                    int ret = cmd.ExecuteNonQuery();

                    // The result is false when the firearm has no image of this type, as well as on any error.
                    if (ret > 0)
                        retVal = true;
                }
                catch { }
                finally { bool closed = CloseConnection(); }
            }

            return retVal;
        }

        /// <summary>
        /// Returns every image row of one firearm, with all columns, in ascending id order. The
        /// table is never null: with no matching rows, a failed open or an error it comes back
        /// without rows, and errors are logged with their own code.
        /// </summary>
        public DataTable GetImages(int firearm_id)
        {
            DataTable dataTable = new DataTable();
            string SQL = "SELECT * FROM ffl_firearm_images WHERE firearm_id = @firearm_id ORDER BY id ASC";

            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();

                    dataAdapter.SelectCommand = new SqlCommand(SQL, connection);

                    SqlParameter firearm_id_param = dataAdapter.SelectCommand.Parameters.AddWithValue("@firearm_id", firearm_id);
                    dataAdapter.Fill(dataTable);
                }
                catch (Exception e)
                {
                    Log.Exception(e.Message, "DBConnect", IntConstants.GetFlag(3928));
                }
                finally { CloseConnection(); }

            }

            return dataTable;
        }

        public byte[] GetImage(int firearm_id, int type)
        {
            byte[] image = new byte[0];
            string SQL = "SELECT image FROM ffl_firearm_images WHERE firearm_id = @firearm_id AND type = @type";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter firearmid = cmd.Parameters.AddWithValue(@"firearm_id", firearm_id);
                    SqlParameter typeparm = cmd.Parameters.AddWithValue(@"type", type);
                    // ExecuteScalar returns the first column of the first row, so if several rows
                    // match, whichever the server returns first wins. With no matching row it
                    // returns null, and the cast passes that null to the caller; a database NULL
                    // makes the cast throw, which the empty catch turns into the empty array
                    // below.
                    return (byte[])cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally { bool closed = CloseConnection(); }

            }

            // The empty array is returned only when the connection cannot be opened or the query
            // or cast fails.
            return image;
        }

        /// <summary>
        /// Same lookup as the overload above, but by the row's own id, as found in the id column
        /// that GetImages returns; the same null and empty-array rules apply.
        /// </summary>
        public byte[] GetImage(int id)
        {
            byte[] image = new byte[0];
            string SQL = "SELECT image FROM ffl_firearm_images WHERE id = @id";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    SqlParameter idparam = cmd.Parameters.AddWithValue(@"id", id);
                    return (byte[])cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally { bool closed = CloseConnection(); }
            }

            return image;
        }
        #endregion


        #region RemoteBackup

        #region HeartBeat
        /// <summary>
        /// Records a check-in for a MAC address and license key; last_checkin is passed as a
        /// string, so the caller decides its format.
        /// </summary>
        public bool InsertHeartBeat(string MAC, string license_key, string last_checkin)
        {
            bool retVal = false;

            string SQL = "INSERT INTO remote_backup_MAC (Mac, license_key, last_checkin) VALUES (@Mac, @License_Key, @Last_Checkin)";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(SQL, connection);
                    cmd.Parameters.AddWithValue(@"Mac", MAC);
                    SqlParameter lic_param = cmd.Parameters.AddWithValue(@"License_Key", license_key);
                    SqlParameter checkin_param = cmd.Parameters.AddWithValue(@"Last_Checkin", last_checkin);
                    cmd.ExecuteNonQuery();
                    // True as soon as the command runs without throwing, whatever the affected row
                    // count; any exception, such as a duplicate key, gives false without logging.
                    retVal = true;
                }
                catch
                {
                }
                finally { bool closed = CloseConnection(); }
            }

            return retVal;
        }
        #endregion
        #endregion
    }
}
