/*
 * Reads and writes per-user settings, machine settings, the Current section of Settings, transfer
 * status rows and an NIC check log, all through parameterized SQL commands on the shared
 * connection field. Every method follows one pattern: it goes on only if TryOpen returns true,
 * builds a SqlCommand on connection, and calls CloseConnection in a finally block so the
 * connection is closed after success or failure. The setting update methods fall back to an insert
 * when no row matched, which gives upsert behavior. Most exceptions are logged through
 * Logger.LogError and then swallowed, so callers get a default return value instead of an
 * exception.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class DBConnect
    {
        /// <summary>
        /// Appends one NICCheckLog row that pairs the transfer id with the local time of the call.
        /// It returns nothing, so a failed open or insert shows up only in the log.
        /// </summary>
        public void UpdateNICCheckStatus(int id)
        {
            var sql = "INSERT INTO NICCheckLog (TransferID,Updated) VALUES (@TransferID,@Updated)";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@TransferID", id);
                    SqlParameter sp3 = cmd.Parameters.AddWithValue("@Updated", DateTime.Now);
                    int rowupdate = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }
            }
        }
        public bool UpdateSettingsInfo(string settingname, string value)
        {
            // Stays at the VAR_NO-derived value unless the whole statement sequence completes, so
            // a failed open also returns it.
            bool isUpdated = Convert.ToBoolean(FFLVariables.VAR_NO);
            var sql = "UPDATE Settings SET value=@value WHERE section = 'Current' AND setting=@settingname";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@value", value);
                    SqlParameter sp_2 = cmd.Parameters.AddWithValue("@SettingName", settingname);
                    // When the update affects as many rows as the VAR_NO value converts to, the
                    // setting counts as missing. The same command, still carrying both parameters,
                    // is then rerun as an INSERT into the Current section.
                    if (cmd.ExecuteNonQuery() == Convert.ToInt16(FFLVariables.VAR_NO))
                    {
                        cmd.CommandText = "INSERT INTO Settings (section, setting, value) VALUES ('Current', @settingname, @value)";
                        cmd.ExecuteNonQuery();
                    }
                    // Reached after either the update or the fallback insert finishes without
                    // throwing; the insert's row count is not checked.
                    isUpdated = Convert.ToBoolean(FFLVariables.VAR_YES);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }
            }
            return isUpdated;
        }
        public void Update(string query,
                int para_int_1 = 0,
                int para_int_2 = 0,
                string para_string_1 = "",
                string para_string_2 = "",
                string para_string_3 = "")
        {
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter sp_int_01 = cmd.Parameters.AddWithValue("@ParaInt1", para_int_1);
                    SqlParameter sp_int_02 = cmd.Parameters.AddWithValue("@ParaInt2", para_int_2);
                    SqlParameter sp_str_01 = cmd.Parameters.AddWithValue("@ParaString1", para_string_1);
                    SqlParameter sp_str_02 = cmd.Parameters.AddWithValue("@ParaString2", para_string_2);
                    SqlParameter sp_str_03 = cmd.Parameters.AddWithValue("@ParaString3", para_string_3);
                    int rowupdate = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message + " - " + query, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }

            }
        }
        public int Delete(string query,
                int para_int_1 = 0,
                int para_int_2 = 0,
                string para_string_1 = "",
                string para_string_2 = "")
        {
            var r = FFLVariables.VAR_NO;
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter sp_int_01 = cmd.Parameters.AddWithValue("@ParaInt1", para_int_1);
                    SqlParameter sp_int_02 = cmd.Parameters.AddWithValue("@ParaInt2", para_int_2);
                    SqlParameter sp_str_01 = cmd.Parameters.AddWithValue("@ParaString1", para_string_1);
                    SqlParameter sp_str_02 = cmd.Parameters.AddWithValue("@ParaString2", para_string_2);
                    r = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message + " - " + query, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }
            }
            return r;
        }
        /// <summary>
        /// Returns the Value column of the first matching UserSettings row as a string.
        /// </summary>
        public string GetUserSetting(int user_id, string setting)
        {
            var sql = "SELECT Value FROM UserSettings WHERE UserID = @user_id AND Setting=@setting";
            var r = string.Empty;
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter sp_2 = cmd.Parameters.AddWithValue("@setting", setting);
                    // Convert.ToString turns a null scalar (no matching row) and a DBNull value
                    // into an empty string. A missing setting and a stored empty one therefore
                    // look the same to the caller.
                    r = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    CloseConnection();
                }
            }
            return r;
        }
        /// <summary>
        /// Same lookup as GetUserSetting, but the value is converted to an int.
        /// </summary>
        public int GetUserSettingNumeric(int user_id, string setting)
        {
            var sql = "SELECT Value FROM UserSettings WHERE UserID = @user_id AND Setting=@setting";
            var r = FFLVariables.VAR_NO;
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter sp_2 = cmd.Parameters.AddWithValue("@setting", setting);
                    // Convert.ToInt32 maps a null scalar (no row) to 0 and parses a string value:
                    // a stored "15" gives 15. A value such as "abc", or DBNull, throws; the error
                    // is logged and r keeps the VAR_NO value.
                    r = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }
            }
            return r;
        }
        /// <summary>
        /// Reads like the two-argument overload. When the result is null or empty and create is
        /// true, it inserts value as the setting and returns it, so the caller's default is also
        /// stored. An existing row whose Value is empty also counts as missing here.
        /// </summary>
        public string GetUserSetting(int user_id, string setting, string value, bool create = false)
        {
            var sql = "SELECT Value FROM UserSettings WHERE UserID = @user_id AND Setting=@setting";
            var result = string.Empty;
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter sp2 = cmd.Parameters.AddWithValue("@setting", setting);
                    SqlParameter sp3 = cmd.Parameters.AddWithValue("@value", value);
                    result = Convert.ToString(cmd.ExecuteScalar());
                    if (String.IsNullOrEmpty(result) && create)
                    {
                        try
                        {
                            // Called while this method's connection is still open; this method's
                            // own CloseConnection in the finally block runs after it.
                            Insert_UserSetting(user_id, setting, value);
                            // The value becomes the result once the insert call returns.
                            // Insert_UserSetting reports no outcome, so this does not confirm that
                            // a row was written.
                            result = value;
                        }
                        catch
                        {
                            result = string.Empty;
                        }

                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }
        /// <summary>
        /// Inserts one UserSettings row. Every failure, including a failed open, is ignored without
        /// logging and nothing is returned, so callers cannot tell whether the row was written.
        /// </summary>
        public void Insert_UserSetting(int user_id, string setting, string setting_value)
        {
            var sql = "INSERT INTO UserSettings (UserId, Setting, Value) Values (@user_id, @setting, @setting_value)";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter SP = cmd.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter SP_2 = cmd.Parameters.AddWithValue("@setting", setting);
                    SqlParameter SP_3 = cmd.Parameters.AddWithValue("@setting_value", setting_value);
                    int rowupdate = cmd.ExecuteNonQuery();
                }
                catch { }
                finally { bool closeCon = CloseConnection(); }
            }
        }
        /// <summary>
        /// Upsert for a user setting: sets Value on the rows that match both user id and setting
        /// name, and creates the row through Insert_UserSetting when none matched. Exceptions are
        /// swallowed without logging.
        /// </summary>
        public void UpdateUserSetting(int user_id, string setting, string setting_value)
        {
            var sql = "UPDATE UserSettings " +
                "SET UserSettings.Value = @setting_value " +
                "WHERE UserSettings.UserId = @user_id AND UserSettings.Setting = @setting";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter SP = cmd.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter SP_2 = cmd.Parameters.AddWithValue("@setting", setting);
                    SqlParameter SP_3 = cmd.Parameters.AddWithValue("@setting_value", setting_value);
                    int rowupdate = cmd.ExecuteNonQuery();

                    // Zero affected rows means the user has no such setting yet. For example, user
                    // 5 with no "Theme" row updates 0 rows, and then a row holding the new value
                    // is inserted.
                    if (rowupdate == 0)
                    {
                        Insert_UserSetting(user_id, setting, setting_value);
                    }
                }
                catch { }
                finally { bool closeCon = CloseConnection(); }
            }
        }

        /// <summary>
        /// Machine settings are the machine_id/name/value rows of Settings, the rows GetMachineSetting
        /// reads. If the update touches no rows, the setting is created through Insert_MachineSetting.
        /// </summary>
        public void UpdateMachineSetting(string machine_id, string setting, string setting_value)
        {
            // Matches on the machine_id and name columns, unlike UpdateSettingsInfo, which filters
            // on section and setting in the same table.
            var sql = "UPDATE Settings " +
                "SET Settings.value = @setting_value " +
                "WHERE Settings.machine_id = @machine_id AND Settings.name = @setting";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter SP = cmd.Parameters.AddWithValue("@machine_id", machine_id);
                    SqlParameter SP_2 = cmd.Parameters.AddWithValue("@setting", setting);
                    SqlParameter SP_3 = cmd.Parameters.AddWithValue("@setting_value", setting_value);
                    int rowupdate = cmd.ExecuteNonQuery();

                    if (rowupdate == 0)
                    {
                        // Like the rest of this method, any exception from this insert call is
                        // swallowed here without logging.
                        Insert_MachineSetting(machine_id, setting, setting_value);
                    }
                }
                catch { }
                finally { bool closeCon = CloseConnection(); }
            }
        }

        /// <summary>
        /// Writes the comments and the TransferComplete status to the ATFDisposition4473Transferee
        /// rows with the given transfer id. It returns the VAR_YES-derived value whenever the
        /// command runs without throwing, even if no row matched, because the row count is not
        /// checked.
        /// </summary>
        public bool UpdateStatus(int LastID, string _4473comments, int status)
        {
            bool response = Convert.ToBoolean(FFLVariables.VAR_NO);
            var sql = @"UPDATE 
                ATFDisposition4473Transferee SET _4473Comments = @_4473Comments,TransferComplete = @Status 
                WHERE TransferID = @TransferID";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@TransferID", LastID);
                    SqlParameter sp2 = cmd.Parameters.AddWithValue("@_4473Comments", _4473comments);
                    SqlParameter sp3 = cmd.Parameters.AddWithValue("@Status", status);
                    int rowupdate = cmd.ExecuteNonQuery();
                    response = Convert.ToBoolean(FFLVariables.VAR_YES);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }
            }
            return response;
        }
        /// <summary>
        /// Same as the three-argument overload, but it also sets LastUpdate from status_date, so
        /// the caller supplies the timestamp that is stored alongside the status.
        /// </summary>
        public bool UpdateStatus(int LastID, string _4473comments, int status, DateTime status_date)
        {
            bool response = Convert.ToBoolean(FFLVariables.VAR_NO);
            var sql = @"UPDATE ATFDisposition4473Transferee 
            SET _4473Comments = @_4473Comments,TransferComplete = @Status,LastUpdate = @LastUpdate
            WHERE TransferID = @TransferID";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter sp1 = cmd.Parameters.AddWithValue("@TransferID", LastID);
                    SqlParameter sp2 = cmd.Parameters.AddWithValue("@_4473Comments", _4473comments);
                    SqlParameter sp3 = cmd.Parameters.AddWithValue("@Status", status);
                    SqlParameter sp4 = cmd.Parameters.AddWithValue("@LastUpdate", status_date);
                    int rowupdate = cmd.ExecuteNonQuery();
                    // As in the other overload, success depends only on the command not throwing;
                    // an unknown transfer id that updates nothing still returns the
                    // VAR_YES-derived value.
                    response = Convert.ToBoolean(FFLVariables.VAR_YES);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message, "use prepare statement");
                }
                finally
                {
                    bool closeCon = CloseConnection();
                }
            }
            return response;
        }

    }
}
