/*
 * Runs existence checks, lookups and deletes against a SQL Server database through ADO.NET, with
 * each method as one self-contained round trip. Every method first calls TryOpen and touches the
 * database only if it returns true. It then builds a SqlCommand on the shared connection field,
 * runs it, and calls CloseConnection in a finally block, so each call leaves the connection
 * closed. Values always travel as parameters, sometimes to stored procedures or scalar functions
 * and sometimes to inline SQL. Errors are mostly caught: some methods log them through Log.add,
 * and others fall back to a default return value.
 */
using TelvoLio.Utility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Asks the procCompareDates stored procedure about the record with this id and returns the
        /// procedure's first column of its first row as text. The date is sent as a string
        /// parameter, so the procedure does any conversion.
        /// </summary>
        public string CompareDates(int id, string disposeDate)
        {
            // This stays the return value when TryOpen fails or the command throws, so callers get
            // this message instead of an exception.
            string result = "Error occurred while comparing dates.";

            string query = "procCompareDates";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@id", id);
                    SqlParameter param = command.Parameters.AddWithValue("@dispose_date", disposeDate);
                    result = command.ExecuteScalar().ToString();
                }
                catch
                {
                    return result;
                }
                finally
                {
                    CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Counts the rows in the server catalogue master.dbo.sysdatabases whose name matches, and
        /// returns true for any positive count.
        /// </summary>
        public bool CheckForDatabase(string databaseName)
        {
            bool databaseExists = false;

            // The name goes in as a parameter rather than being joined into the SQL text, so any
            // characters in it reach the comparison unchanged.
            string query = "select count(*) from master.dbo.sysdatabases where name = @dbname";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    SqlParameter param = command.Parameters.AddWithValue("@dbname", databaseName);

                    // COUNT(*) always yields exactly one int row, so the scalar is never null and
                    // the cast holds. A count of 1 sets the result to true, and 0 leaves it false.
                    int count = (int)command.ExecuteScalar();

                    if (count > 0)
                    {
                        databaseExists = true;
                    }
                }
                catch
                {
                    return true;
                }
                finally
                {
                    CloseConnection();
                }
            }

            return databaseExists;
        }

        /// <summary>
        /// Looks up the name in INFORMATION_SCHEMA.TABLES of the database the connection points at.
        /// That view lists views as well as tables and spans every schema, so a count above 1 is
        /// possible when several schemas hold the same name, and any positive count returns true.
        /// </summary>
        public bool CheckForTable(string tableName)
        {
            bool tableExists = false;

            string query = "select count(*) from INFORMATION_SCHEMA.TABLES Where table_name = @table_name";
            if (TryOpen())
            {

                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.AddWithValue("@table_name", tableName);
                    int count = (int)command.ExecuteScalar();
                    if (count > 0)
                    {
                        tableExists = true;
                    }
                }
                catch
                {
                    return true;
                }
                finally
                {
                    CloseConnection();
                }
            }
            return tableExists;
        }

        /// <summary>
        /// Calls the scalar function dbo.isUSstate with the abbreviation and returns true when the
        /// result's text is non-empty. Any Exception is logged and leaves returnString empty, so
        /// the method then returns false.
        /// </summary>
        public bool Check_State(string short_state)
        {
            string query = "SELECT dbo.isUSstate(@state_short) as cnt;";

            string returnString = string.Empty;

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    SqlParameter param = command.Parameters.AddWithValue("@state_short", short_state);

                    returnString = command.ExecuteScalar().ToString();
                }
                catch (Exception ex)
                {
                    Log.add(ex.Message, "DBConnect.cs", 2896);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return string.IsNullOrEmpty(returnString) == false;
        }

        /// <summary>
        /// Follows the same pattern as Check_State, using dbo.isZipcode. An open failure or a
        /// logged exception leaves returnString empty and gives false.
        /// </summary>
        public bool Check_Zip(string zipcode)
        {
            string query = "SELECT [dbo].[isZipcode](@zip_code) AS cnt";

            string returnString = string.Empty;

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    SqlParameter param = command.Parameters.AddWithValue("@zip_code", zipcode);

                    returnString = command.ExecuteScalar().ToString();
                }
                catch (Exception ex)
                {
                    Log.add(ex.Message, "DBConnect.cs", 2917);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return string.IsNullOrEmpty(returnString) == false;
        }

        /// <summary>
        /// This overload checks the full city, county, state and zip combination through
        /// dbo.isUSzipcode and treats the scalar as a count.
        /// </summary>
        public bool Check_Zip(string city, string county, string state, string zipcode)
        {
            string query = "select [dbo].[isUSzipcode](@city, @county, @state, @zip_code) as cnt";

            int result = 0;

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    SqlParameter param = command.Parameters.AddWithValue("@city", city);

                    param = command.Parameters.AddWithValue("@county", county);

                    param = command.Parameters.AddWithValue("@state", state);

                    param = command.Parameters.AddWithValue("@zip_code", zipcode);

                    // The scalar is turned into text and then into an int. A function result of 3
                    // becomes "3" and then 3, giving true, while 0 gives false. When TryOpen
                    // fails, result keeps its 0 and the method returns false.
                    result = Convert.ToInt32(Convert.ToString(command.ExecuteScalar()) ?? string.Empty);
                }
                catch
                {
                    return true;
                }
                finally
                {
                    CloseConnection();
                }
            }

            return result > 0;
        }

        /// <summary>
        /// Returns true when a row with this name and button already exists or has just been
        /// inserted, and false when TryOpen fails. The lookup ignores module_type, so an existing
        /// row with a different type still counts as found.
        /// </summary>
        public bool GetOrCreateModule(string module_name, string module_button, string module_type = "telvolio")
        {
            string query = "SELECT [module_id] FROM [dbo].[tbl_modules] WHERE [module_name] = @module_name AND [module_button] = @module_button;";

            object returnValue = null;

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    SqlParameter param = command.Parameters.AddWithValue("@module_name", module_name);

                    param = command.Parameters.AddWithValue("@module_button", module_button);

                    param = command.Parameters.AddWithValue("@module_type", module_type);

                    returnValue = command.ExecuteScalar();

                    // ExecuteScalar returns null only when the SELECT finds no row, and that is
                    // the cue to insert.
                    if (returnValue == null)
                    {
                        query = "INSERT INTO [dbo].[tbl_modules] (module_name, module_button, module_type) VALUES (@module_name, @module_button, @module_type)";

                        command = new SqlCommand(query, connection);

                        param = command.Parameters.AddWithValue("@module_name", module_name);

                        param = command.Parameters.AddWithValue("@module_button", module_button);

                        param = command.Parameters.AddWithValue("@module_type", module_type);

                        // ExecuteNonQuery returns a boxed row count, which is never null, so a
                        // completed insert makes the method return true.
                        returnValue = command.ExecuteNonQuery();
                    }
                }
                catch
                {
                    return returnValue != null;
                }
                finally
                {
                    CloseConnection();
                }
            }

            return returnValue != null;
        }

        /// <summary>
        /// Finds a module_id for the button and then deletes that row by its id, using two commands
        /// on the same open connection.
        /// </summary>
        public void DeleteModuleButton(string module_button)
        {
            string query = "SELECT [module_id] FROM [dbo].[tbl_modules] WHERE [module_button] = @module_button;";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    SqlParameter param = command.Parameters.AddWithValue("@module_button", module_button);

                    object returnValue = command.ExecuteScalar();

                    // Convert.ToInt32 turns a null scalar, meaning no matching row, into 0, which
                    // skips the delete. ExecuteScalar reads only the first row, so when several
                    // rows share the button, only the one whose id the SELECT returns first is
                    // removed.
                    if (Convert.ToInt32(returnValue) != 0)
                    {
                        query = "DELETE FROM [dbo].[tbl_modules] WHERE [module_id] = @module_id;";

                        command = new SqlCommand(query, connection);

                        param = command.Parameters.AddWithValue("@module_id", returnValue);
                        _ = command.ExecuteNonQuery();
                    }
                }
                catch
                {
                    return;
                }
                finally
                {
                    CloseConnection();
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Runs the PROC_DELETE_SETTING stored procedure for the named setting. Only SqlException
        /// is caught and logged; any other exception still propagates after the finally block
        /// closes the connection.
        /// </summary>
        public void Delete_Setting(string settingName)
        {
            string query = "PROC_DELETE_SETTING";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.CommandType = CommandType.StoredProcedure;

                    SqlParameter param = command.Parameters.AddWithValue("@setting_name", settingName);

                    _ = command.ExecuteNonQuery();
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2921);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs proc_firearmImages_delete with the firearm id. Logging and propagation follow the
        /// same rules as Delete_Setting.
        /// </summary>
        public void Delete_FirearmImage(int fa_id)
        {
            string query = "proc_firearmImages_delete";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.AddWithValue("@fa_id", fa_id);

                    _ = command.ExecuteNonQuery();
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2925);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs proc_images_delete for one image id. A SqlException is logged and swallowed, so
        /// callers get no signal of whether anything was removed.
        /// </summary>
        public void Delete_Image(int id)
        {
            string query = "proc_images_delete";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.CommandType = System.Data.CommandType.StoredProcedure;

                    command.Parameters.AddWithValue("@image_id", id);

                    _ = command.ExecuteNonQuery();
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2929);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Reads the permission_id of the first row matching this user and module and turns it into
        /// a bool.
        /// </summary>
        public bool Check_Permission(int user_id, int module_id)
        {
            string query = "SELECT [permission_id] FROM [dbo].[tbl_permissions] WHERE [user_id] = @user_id AND [module_id] = @module_id;";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    command.Parameters.AddWithValue("@user_id", user_id);

                    command.Parameters.AddWithValue("@module_id", module_id);

                    // A missing row gives a null scalar, which Convert.ToInt32 maps to 0 and so to
                    // false, while a row with id 12 gives true. Returning from inside try still
                    // runs the finally, so the connection is closed either way.
                    return Convert.ToBoolean(Convert.ToInt32(command.ExecuteScalar()));
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2933);
                    return false;
                }
                finally
                {
                    CloseConnection();
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every permission row for this user and module pair. A pair with no matching row
        /// completes without error.
        /// </summary>
        public void Delete_Permission(int user_id, int module_id)
        {
            string query = "DELETE FROM [dbo].[tbl_permissions] WHERE [user_id] = @user_id AND [module_id] = @module_id;";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);

                    command.Parameters.AddWithValue("@user_id", user_id);

                    command.Parameters.AddWithValue("@module_id", module_id);

                    _ = command.ExecuteNonQuery();
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2945);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Clears permission rows whose user no longer exists in tbl_users. Under SQL NOT IN rules,
        /// a NULL user_id in tbl_users makes the condition match nothing, and rows whose own
        /// user_id is NULL are never deleted.
        /// </summary>
        public void Delete_Bad_Permissions()
        {
            string query = "DELETE FROM [dbo].[tbl_permissions] WHERE [user_id] NOT IN (SELECT [user_id] FROM [dbo].[tbl_users]);";

            if (TryOpen())
            {
                try
                {
                    _ = new SqlCommand(query, connection).ExecuteNonQuery();
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2949);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs proc_acquireTypes_delete for the named type and returns true once the call
        /// completes without a SqlException, however many rows it affected. False means TryOpen
        /// failed or the procedure raised an error, which is logged.
        /// </summary>
        public bool DeleteAcquireType(string acquireType)
        {
            bool returnValue = false;

            string query = "proc_acquireTypes_delete";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.AddWithValue("@name", acquireType);

                    _ = command.ExecuteNonQuery();

                    returnValue = true;
                }
                catch (SqlException sql)
                {
                    Log.add(sql.Message, "DBConnect.cs", 2961);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return returnValue;
        }
    }
}
