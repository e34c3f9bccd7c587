using System;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Setting writes the windows call under several names (written from their callers). Application settings are the
    /// Name/Value rows of AppSetting, the table GetSetting/GetSettingsInfo read; machine settings are the rows of settings
    /// that GetMachineSetting reads.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>Adds an application setting (GetSetting(name, value, create: true)).</summary>
        public void CreateSystemSetting(string settingName, string settingValue)
        {
            RunSettingCommand("INSERT INTO AppSetting (Name, Value) VALUES (@Name, @Value)", settingName, settingValue);
        }

        /// <summary>Adds a machine setting (GetMachineSetting(..., create: true)).</summary>
        public void CreateMachineSetting(string machine_id, string setting, string initial_value)
        {
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("INSERT INTO settings (machine_id, name, value) VALUES (@machine_id, @name, @value)", connection);
                    cmd.Parameters.AddWithValue("@machine_id", machine_id);
                    cmd.Parameters.AddWithValue("@name", setting);
                    cmd.Parameters.AddWithValue("@value", initial_value ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                finally { CloseConnection(); }
            }
        }

        /// <summary>Stores an application setting: updates its row, or adds it when there is none. True when stored.</summary>
        public bool SaveSetting(string settingName, string settingValue)
        {
            try
            {
                if (RunSettingCommand("UPDATE AppSetting SET Value = @Value WHERE Name = @Name", settingName, settingValue) > 0)
                {
                    return true;
                }
                return RunSettingCommand("INSERT INTO AppSetting (Name, Value) VALUES (@Name, @Value)", settingName, settingValue) > 0;
            }
            catch (Exception ex)
            {
                Log.add(ex.ToString(), "DBConnect", 0);
                return false;
            }
        }

        /// <summary>Stores an option of the options window (read back by Option).</summary>
        public void usp_setPrintOption(string optionName, string value)
        {
            SaveSetting(optionName, value);
        }

        /// <summary>An option stored by usp_setPrintOption: true when its text is "True" (any case).</summary>
        public bool Option(string optionName)
        {
            bool value;
            return bool.TryParse(GetSetting(optionName), out value) && value;
        }

        /// <summary>Stores an application option.</summary>
        public void UpdateAppOption(string optionName, string value)
        {
            SaveSetting(optionName, value);
        }

        /// <summary>Stores a setting under its key; true when stored.</summary>
        public bool WriteKey(string key, string value)
        {
            return SaveSetting(key, value);
        }

        /// <summary>Stores a setting of a section, under the name "section.key".</summary>
        public bool WriteKeyValue(string section, string key, string value)
        {
            return SaveSetting(section + "." + key, value);
        }

        /// <summary>Stores a settings row (name, value); true when stored.</summary>
        public bool CheckRow(string settingName, string value)
        {
            return SaveSetting(settingName, value);
        }

        /// <summary>
        /// Sets a column of the settings row with id 1 (the row GetSettingsBool reads), adding the column when the
        /// table has none of that name. True when the row was written.
        /// </summary>
        public bool InsertValue(string colName, string value)
        {
            string column = "[" + (colName ?? string.Empty).Replace("]", "]]") + "]";
            bool done = false;
            if (TryOpen())
            {
                try
                {
                    SqlCommand exists = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'settings' AND COLUMN_NAME = @column", connection);
                    exists.Parameters.AddWithValue("@column", colName ?? string.Empty);
                    if (Convert.ToInt32(exists.ExecuteScalar()) == 0)
                    {
                        new SqlCommand("ALTER TABLE settings ADD " + column + " nvarchar(255) NULL", connection).ExecuteNonQuery();
                    }
                    SqlCommand update = new SqlCommand("UPDATE settings SET " + column + " = @value WHERE id = 1", connection);
                    update.Parameters.AddWithValue("@value", value ?? string.Empty);
                    done = update.ExecuteNonQuery() > 0;
                }
                finally { CloseConnection(); }
            }
            return done;
        }

        /// <summary>Rewrites a setting of ffl_settings (Insert_Setting found its name taken). On its own connection,
        /// since Insert_Setting's is still open; a failure is logged.</summary>
        public void Update_Setting(string name, string value)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(SecretProvider.GetLocalSqlServerString()))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("UPDATE ffl_settings SET value = @value WHERE name = @name", con);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@value", value);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException err)
            {
                Log.add(err.Message, "DBConnect", 0);
            }
        }

        private int RunSettingCommand(string sql, string name, string value)
        {
            int rows = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    cmd.Parameters.AddWithValue("@Name", name ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Value", value ?? string.Empty);
                    rows = cmd.ExecuteNonQuery();
                }
                finally { CloseConnection(); }
            }
            return rows;
        }
    }
}
