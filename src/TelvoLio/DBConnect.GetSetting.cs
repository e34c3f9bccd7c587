namespace TelvoLio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    public partial class DBConnect : IDisposable
    {
        /// <summary>
        ///  Method to retrieve an individual string.
        /// </summary>
        /// <param name="tableName">This parameter is a string containing the name of the table to be manipulated.</param>
        /// <param name="columnName">This parameter is a string containing the name of the column to be manipulated.</param>
        /// <param name="whereClause">This parameter is a string containing the where clause of the query to be executed.</param>
        /// <param name="para_int_1">This parameter is an integer containing the value of the parameter @para_int_1 of the query to be executed.</param>
        /// <param name="para_int_2">This parameter is an integer containing the value of the parameter @para_int_2 of the query to be executed.</param>
        /// <param name="para_string_1">This parameter is a string containing the value of the parameter @para_string_1 of the query to be executed.</param>
        /// <param name="para_string_2">This parameter is a string containing the value of the parameter @para_string_2 of the query to be executed.</param>
        /// <returns>A string of the contents of the cell acquired by the query composited of the column, table, and where clause. </returns>
        public string GetString(string tableName, string columnName, string whereClause = "", int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "", string para_string_2 = "")
        {
            string[] sqlParts = new string[5] { "Select ", columnName, " FROM ", tableName, " " };
            string cmdText = string.Concat(sqlParts);

            // The where clause is appended directly after the table name with no separator or
            // keyword added. The caller must include the leading WHERE and refer to values only as
            // @para_int_1, @para_int_2, @para_string_1 or @para_string_2.
            if (!string.IsNullOrEmpty(whereClause)) { cmdText += whereClause; }

            string temp = string.Empty;

            // If the connection cannot be opened, the method returns an empty string without
            // logging anything.
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    // All four parameters are always sent, whether or not the where clause uses
                    // them. Unused ones keep their defaults of 0 and "".
                    cmd.Parameters.Add("@para_int_1", para_int_1);
                    cmd.Parameters.Add("@para_int_2", para_int_2);
                    cmd.Parameters.Add("@para_string_1", para_string_1);
                    cmd.Parameters.Add("@para_string_2", para_string_2);
                    // When no row matches, ExecuteScalar returns null and ToString throws. That
                    // exception is logged below, and the caller gets an empty string.
                    temp = cmd.ExecuteScalar().ToString();
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3772)); }
                finally { var disconnect = CloseConnection(); }
            }

            return temp;
        }

        /// <summary>
        ///  Method to retrieve the value of an application setting.
        /// </summary>
        /// <param name="settingname">This parameter is a string containing the name of the application setting.</param>
        /// <returns>A string containing the setting's value as recorded in the database. </returns>
        public string GetSetting(string settingname)
        {
            string cmdText = "SELECT Value From AppSetting Where Name = @Name";

            string temp = string.Empty;

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.Add("@Name", settingname);
                    temp = cmd.ExecuteScalar().ToString();
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3776)); }
                finally { var disconnect = CloseConnection(); }
            }

            return temp;
        }

        /// <summary>
        /// Gets an app setting value or creates it
        /// </summary>
        /// <param name="settingName">the settings name</param>
        /// <param name="settingValue">the setting value</param>
        /// <param name="create">whether to create the setting or not</param>
        /// <returns></returns>
        public string GetSetting(string settingName, string settingValue, bool create = false)
        {
            string cmdText = "SELECT Value From AppSetting Where Name = @Name";
            string temp = string.Empty;

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.Add("@Name", settingName);
                    // Convert.ToString turns a null scalar (no matching row) into an empty string,
                    // so a missing setting reaches the create branch instead of the catch.
                    temp = Convert.ToString(cmd.ExecuteScalar());

                    // A setting that exists but holds an empty value is also treated as missing.
                    // With create set, it is written again.
                    if (string.IsNullOrEmpty(temp) && create)
                    {
                        try
                        {
                            this.CreateSystemSetting(settingName, settingValue);
                            temp = settingValue;
                        }
                        catch { temp = string.Empty; }
                    }
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3780)); }
                finally { var disconnect = CloseConnection(); }
            }

            return temp;
        }

        /// <summary>
        /// Gets a Machine setting
        /// </summary>
        /// <param name="machine_id"></param>
        /// <param name="setting"></param>
        /// <param name="initial_value"></param>
        /// <param name="create"></param>
        /// <returns></returns>
        public string GetMachineSetting(string machine_id, string setting, string initial_value = "", bool create = false)
        {
            string cmdText = "SELECT value From Settings Where machine_id = @machine_id AND name = @name";
            string temp = string.Empty;

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.Add("@machine_id", machine_id);
                    cmd.Parameters.Add("@name", setting);
                    // Same null-to-empty rule as GetSetting: no matching machine_id and name pair
                    // counts as missing.
                    temp = Convert.ToString(cmd.ExecuteScalar());

                    if (string.IsNullOrEmpty(temp) && create)
                    {
                        try
                        {
                            this.CreateMachineSetting(machine_id, setting, initial_value);
                            // The returned value is the one just written, not re-read from the
                            // table.
                            temp = initial_value;
                        }
                        catch { temp = string.Empty; }
                    }
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3784)); }
                finally { var disconnect = CloseConnection(); }
            }

            return temp;
        }

        /// <summary>
        ///  Method to retrieve an application setting as a table.
        /// </summary>
        /// <param name="settingname">This parameter is a string containing the name of the application setting.</param>
        /// <returns>A table containing the setting's value as recorded in the database. </returns>
        public DataTable GetSettingsInfo(string settingname)
        {
            string cmdText = "SELECT Value From AppSetting Where Name = @Name";
            // An empty table is returned if the open fails or the fill throws.
            DataTable result = new DataTable();

            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand(cmdText, connection);
                    da.SelectCommand.Parameters.Add("@Name", settingname);
                    // Fill may return several rows if more than one setting shares the name.
                    // GetSetting returns only the first value.
                    da.Fill(result);
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3788)); }
                finally { var disconnect = CloseConnection(); }
            }

            return result;
        }

        /// <summary>
        ///  Method to retrieve the data of a user.
        /// </summary>
        /// <param name="user_id">This parameter is the id of the user.</param>
        /// <returns>Six lists holding the user's id, badge number, workstation, process type, admin flag and status. </returns>
        public List<string>[] GetUserData(int user_id)
        {
            string cmdText = "SELECT id, badge_number, workstation, process_type, admin, status From Users Where id = @user_id";

            // The six lists are parallel. Index i in each list comes from the same row, in the
            // column order of the query. All lists stay empty if the open fails, the query fails
            // or no user matches.
            List<string>[] temp = new List<string>[6] { new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>() };

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.Add("@user_id", user_id);
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // A DBNull cell becomes an empty string through ToString, so each list
                        // gains exactly one entry per row.
                        temp[0].Add(dr["id"]?.ToString() ?? string.Empty);
                        temp[1].Add(dr["badge_number"]?.ToString() ?? string.Empty);
                        temp[2].Add(dr["workstation"]?.ToString() ?? string.Empty);
                        temp[3].Add(dr["process_type"]?.ToString() ?? string.Empty);
                        temp[4].Add(dr["admin"]?.ToString() ?? string.Empty);
                        temp[5].Add(dr["status"]?.ToString() ?? string.Empty);
                    }
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3844)); }
                finally { var disconnect = CloseConnection(); }
            }

            return temp;
        }

        public DataTable GetTableInfo(string tName, bool manufacturing)
        {
            return new DataTable();
        }

        public DataTable GetVendorInfo(int id, bool manufacturing = false)
        {
            string cmdText = "SELECT * From Manufacturers WHERE id = @id";
            DataTable result = new DataTable();

            if (TryOpen())
            {
                // The date format is set only for manufacturing calls, and before the query runs.
                if (manufacturing) connection.SetDateFormatYMD("ymd");
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand(cmdText, connection);
                    da.SelectCommand.Parameters.Add("@id", id);
                    da.Fill(result);
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3848)); }
                finally
                {
                    var disconnect = this.CloseConnection();
                    // When the connection opened, the returned table always has at least one row.
                    // If no vendor matches or the query fails, a single row with no values set is
                    // added after the connection is closed.
                    if (result.Rows.Count == 0) result.Rows.Add();
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts firearm extended info
        /// </summary>
        /// <param name="firearm_id"></param>
        /// <param name="vendor_id"></param>
        /// <param name="acq_user_id"></param>
        /// <param name="refno"></param>
        /// <param name="acquire_date"></param>
        public void Insert_FirearmExtended(int firearm_id, int vendor_id, int acq_user_id, string refno, DateTime acquire_date)
        {
            // Values are positional with no column list. Their order must match the
            // FirearmExtended column order, and the value count must equal its column count.
            string cmdText = "INSERT INTO FirearmExtended VALUES(@firearmid,@vendorid,@acqUserID,@RefNo,@AcquireDate)";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.Add("@firearmid", firearm_id);
                    cmd.Parameters.Add("@vendorid", vendor_id);
                    cmd.Parameters.Add("@acqUserID", acq_user_id);
                    cmd.Parameters.Add("@RefNo", refno);
                    cmd.Parameters.Add("@AcquireDate", acquire_date);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e) { ErrorLog.Write(e.ToString(), "", Singletons.IntConstants.GetFlag(3856)); }
                finally { var disconnect = CloseConnection(); }
            }
        }
    }
}
