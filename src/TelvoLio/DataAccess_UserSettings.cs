/*
 * Reads and writes per-user settings in the user_settings table and global settings in the
 * settings table through Dapper, opening a connection from Connect() inside each method. Lookups
 * take the first matching row with First(), which throws when nothing matches. Most string and
 * bool getters catch that throw and return an empty string or false, while GetUserSettingNumeric
 * and GetSetting(name) pass it on to the caller. The overloads that take a default value and an
 * insert flag write that default when the stored one is missing or empty and return it. Writes go
 * through the users_settings_insert and user_setting_update stored procedures.
 */
using Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio
{
    public partial class DataAccess
    {
        #region User Settings

        /// <summary>
        /// Returns the stored setting_value for this user and setting name. Any exception,
        /// including the one First() throws when no row matches, leaves the result as an empty
        /// string.
        /// </summary>
        public string GetUserSetting(int user_id, string setting)
        {
            string _setting = string.Empty;
            DynamicParameters dp = new DynamicParameters();
            dp.Add(@"user_id",user_id);
            dp.Add(@"setting", setting);
            using (IDbConnection conn = Connect())
            {
                try
                {
                    _setting = Dapper.SqlMapper.Query<UserSetting_Model>(conn, @"SELECT * FROM user_settings WHERE user_id = @user_id AND setting = @setting LIMIT 1", dp).First().setting_value;
                }
                catch { }
            }
            return _setting;
        }

        /// <summary>
        /// Has no try block, so a missing row or a failed query throws to the caller instead of
        /// giving a default. The value is converted with the ToInt extension.
        /// </summary>
        public int GetUserSettingNumeric(int user_id, string setting)
        {
            DynamicParameters dp = new DynamicParameters();
            dp.Add(@"user_id", user_id);
            dp.Add(@"setting", setting);
            using (IDbConnection conn = Connect())
            {
                // The connection is disposed after the value has been read and converted, because
                // the return sits inside the using block.
                return Dapper.SqlMapper.Query<UserSetting_Model>(conn, @"SELECT * FROM user_settings WHERE user_id = @user_id AND setting = @setting LIMIT 1", dp).First().setting_value.ToInt();
            }
        }

        /// <summary>
        /// Read with a fallback. With insert false, a missing row or a failed read returns an empty
        /// string. With insert true, either case writes the default through InsertUserSetting and
        /// returns it. Example: user 5 has no "theme" row and the default is "dark". First()
        /// throws, the catch inserts (5, "theme", "dark") and "dark" is returned. If that insert
        /// throws, the result is an empty string.
        /// </summary>
        public string GetUserSetting(int user_id, string setting, string setting_value, bool insert = false)
        {
            string _setting = string.Empty;
            DynamicParameters dp = new DynamicParameters();
            dp.Add(@"user_id", user_id);
            dp.Add(@"setting", setting);
            using (IDbConnection conn = Connect())
            {
                try
                {
                    _setting = Dapper.SqlMapper.Query<UserSetting_Model>(conn, @"SELECT * FROM user_settings WHERE user_id = @user_id AND setting = @setting LIMIT 1", dp).First().setting_value;
                }
                catch
                {
                    // When insert is false, execution leaves the catch and reaches the final
                    // return with _setting still empty.
                    if (insert)
                    {
                        UserSetting_Model setting_model = new UserSetting_Model();
                        setting_model.user_id = user_id;
                        setting_model.setting = setting;
                        setting_model.setting_value = setting_value;
                        try
                        {
                            // InsertUserSetting opens a second connection while this method's
                            // connection is still open.
                            InsertUserSetting(setting_model);
                            return setting_model.setting_value;
                        }
                        catch { return string.Empty; }
                    }
                }
                // Handles a row that exists but whose value IsEmpty reports as empty. It calls the
                // insert procedure, not the update one, and returns the default.
                if ((_setting.IsEmpty()) && (insert))
                {
                    UserSetting_Model setting_model = new UserSetting_Model();
                    setting_model.user_id = user_id;
                    setting_model.setting = setting;
                    setting_model.setting_value = setting_value;
                    try
                    {
                        InsertUserSetting(setting_model);
                        return setting_model.setting_value;
                    }
                    catch { return string.Empty; }
                }
                return _setting;
            }
        }

        /// <summary>
        /// Runs users_settings_insert with the model's three fields. Exceptions are not caught
        /// here. The insert-enabled GetUserSetting overload catches them itself.
        /// </summary>
        public void InsertUserSetting(UserSetting_Model record)
        {
            DynamicParameters dp = new DynamicParameters();
            dp.Add("@user_id", record.user_id);
            dp.Add("@setting", record.setting);
            dp.Add("@setting_value", record.setting_value);
            using (IDbConnection conn = Connect())
            {
                int id = Dapper.SqlMapper.Execute(conn, "users_settings_insert", dp, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Same procedure call as the model overload, built from loose values. Dapper accepts
        /// parameter names with or without the "@" prefix.
        /// </summary>
        public void InsertUserSetting(int user_id, string setting, string setting_value)
        {
            DynamicParameters dp = new DynamicParameters();
            dp.Add(@"user_id", user_id);
            dp.Add(@"setting", setting);
            dp.Add(@"setting_value", setting_value);
            using (IDbConnection conn = Connect())
            {
                int id = Dapper.SqlMapper.Execute(conn, "users_settings_insert", dp, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Runs user_setting_update with the model's user, name and value. Failures propagate to
        /// the caller.
        /// </summary>
        public void UpdateUserSetting(UserSetting_Model record)
        {
            DynamicParameters dp = new DynamicParameters();
            dp.Add("@user_id", record.user_id);
            dp.Add("@setting", record.setting);
            dp.Add("@setting_value", record.setting_value);
            using (IDbConnection conn = Connect())
            {
                int id = Dapper.SqlMapper.Execute(conn, "user_setting_update", dp, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Same update as the model overload, taking the three values directly.
        /// </summary>
        public void UpdateUserSetting(int user_id, string setting, string setting_value)
        {
            DynamicParameters dp = new DynamicParameters();
            dp.Add(@"user_id", user_id);
            dp.Add(@"setting", setting);
            dp.Add(@"setting_value", setting_value);
            using (IDbConnection conn = Connect())
            {
                Dapper.SqlMapper.Execute(conn, "user_setting_update", dp, commandType: CommandType.StoredProcedure);
            }
        }
                
        #endregion

        #region Settings

        /// <summary>
        /// Loads every row of the settings table. An empty table gives an empty list.
        /// </summary>
        public List<Setting_Model> GetSettings()
        {
            using (IDbConnection conn = Connect())
            {
                return Dapper.SqlMapper.Query<Setting_Model>(conn, @"SELECT * FROM settings").ToList();
            }
        }

        public List<Setting_Model> GetSetting(string query, string parameter)
        {
            using (IDbConnection conn = Connect())
            {
                return Dapper.SqlMapper.Query<Setting_Model>(conn, query, new { setting = parameter }).ToList();
            }
        }

        /// <summary>
        /// LOWER applies to the argument, not to the column, so "Theme" is looked up as "theme". A
        /// missing row makes First() throw, and this method does not catch it.
        /// </summary>
        public Setting_Model GetSetting(string name)
        {
            using (IDbConnection conn = Connect())
            {
                return Dapper.SqlMapper.Query<Setting_Model>(conn, @"SELECT * FROM settings WHERE setting = LOWER(@setting)", new { setting = name }).First();
            }
        }

        /// <summary>
        /// Same lookup as GetSetting(name), but any failure, such as a missing row or a connection
        /// error, gives an empty string.
        /// </summary>
        public string GetSettingByName(string name)
        {
            using (IDbConnection conn = Connect())
            {
                try { return Dapper.SqlMapper.Query<Setting_Model>(conn, @"SELECT * FROM settings WHERE setting = LOWER(@setting)", new { setting = name }).First().setting_value; }
                catch { return string.Empty; }
            }
        }

        /// <summary>
        /// Converts the stored text with the ToBool extension. A missing row or any other exception
        /// gives false.
        /// </summary>
        public bool GetSettingBool(string name)
        {
            using (IDbConnection conn = Connect())
            {
                try { return Dapper.SqlMapper.Query<Setting_Model>(conn, @"SELECT * FROM settings WHERE setting = LOWER(@setting)", new { setting = name }).First().setting_value.ToBool(); }
                catch { return false; }
            }
        }

        /// <summary>
        /// Returns the stored value; with insert set, a missing row or empty value is written
        /// through InsertSetting and the default returned. If that write fails, the result is an empty
        /// string.
        /// </summary>
        public string GetSetting(string name, string value, bool insert = false)
        {
            using (IDbConnection conn = Connect())
            {
                try
                {
                    // Example: name "Theme" is searched for as "theme". If the row holds "blue",
                    // "blue" is returned no matter what insert is set to.
                    string _setting = Dapper.SqlMapper.Query<Setting_Model>(conn, @"SELECT * FROM settings WHERE setting = LOWER(@setting)", new { setting = name }).First().setting_value;
                    // InsertSetting errors are caught here, so the outer catch handles only failures
                    // of the read itself.
                    if ((_setting.IsEmpty()) && (insert))
                    {
                        Setting_Model setting_model = new Setting_Model();
                        setting_model.setting = name;
                        setting_model.setting_value = value;
                        try
                        {
                            InsertSetting(setting_model);
                            return setting_model.setting_value;
                        }
                        catch { return string.Empty; }
                    }
                    return _setting;
                }
                catch
                {
                    // Any failure of the read reaches this branch with insert set, including a
                    // connection error as well as a missing row. Each case tries to write the
                    // default. Example: no "theme" row, value "light", insert true: the insert is
                    // attempted and "light" is returned.
                    if (insert)
                    {
                        Setting_Model setting_model = new Setting_Model();
                        setting_model.setting = name;
                        setting_model.setting_value = value;
                        try
                        {
                            InsertSetting(setting_model);
                            return setting_model.setting_value;
                        }
                        catch { return string.Empty; }
                    }
                    // Without insert, every read failure reports as an empty string. This is the
                    // same result as a row whose stored value is empty.
                    return string.Empty;
                }
            }
        }
                

        #endregion
    }
}
