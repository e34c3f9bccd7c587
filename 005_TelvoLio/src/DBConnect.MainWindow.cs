using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 005 main window, lost-and-stolen and firearm editing windows whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>Called from 005/Core/UI/LostandStolen.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool AddFirearmToBBIfOut(string para_string_1)
        {
            throw new NotSupportedException("DBConnect.AddFirearmToBBIfOut: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/EditFirearmForm.9.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable CreateTable(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.CreateTable: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/LostandStolen.C_.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool DeleteLostStolen(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.DeleteLostStolen: its statement is not shipped");
        }

        /// <summary>
        /// The screens (module buttons, as icon_string) the user has rights to in a module type: the welcome window
        /// shows the panel of each (tbl_permissions and tbl_modules, as GetOrCreateModule and Insert_Permission keep them).
        /// </summary>
        public DataTable GetAppIcons(int para_int_1, string para_string_1)
        {
            return Select("SELECT m.module_button AS icon_string FROM tbl_permissions p INNER JOIN tbl_modules m ON m.module_id = p.module_id WHERE p.user_id = @para_int_1 AND m.module_type = @para_string_1", para_int_1, 0, para_string_1, "", "", false);
        }

        /// <summary>Called from 005/Core/UI/LostandStolen.C_.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public int InsertLostStolen(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, string para_string_8)
        {
            throw new NotSupportedException("DBConnect.InsertLostStolen: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/LostandStolen.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable LoadFirearms(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.LoadFirearms: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/LostandStolen.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void OpenFFLGunBooksRecord(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.OpenFFLGunBooksRecord: its statement is not shipped");
        }

        /// <summary>Called from 005/Core/UI/LostandStolen.C_.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool SaveLostStolen(int para_int_1, string para_string_1, int para_int_2, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DBConnect.SaveLostStolen: its statement is not shipped");
        }

        /// <summary>Stores a configuration value of a database: the setting under the database's section (WriteKeyValue).</summary>
        public void SetConfigurationValue(string para_string_1, string para_string_2, string para_string_3)
        {
            WriteKeyValue(para_string_1, para_string_2, para_string_3);
        }

        /// <summary>Called from 005/Core/UI/EditFirearmForm.9.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool UpdateFirearm(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.UpdateFirearm: its statement is not shipped");
        }

        /// <summary>
        /// Records a value under a name (and section) in the settings: the main window logs its start time under the
        /// name the news refresh stores its time under (CommonFunctions.SetLocalSetting).
        /// </summary>
        public void WriteLog(string para_string_1, string para_string_2, string para_string_3)
        {
            SaveSetting(para_string_1, para_string_2, para_string_3);
        }
    

        /// <summary>
        /// Writes the row's values to its table (the row's table name), to the record whose key column holds the
        /// row's key: every other column of the row is set, each as a parameter.
        /// </summary>
        public void UpdateDistinctColumns(DataRow para_row_1, string para_string_1)
        {
            Update(para_row_1, para_string_1);
        }

        /// <summary>The same write (UpdateDistinctColumns): the row's values, by its key column; true when a record was written.</summary>
        public bool Update(DataRow row, string keyColumn)
        {
            DataTable table = row.Table;
            System.Collections.Generic.List<string> sets = new System.Collections.Generic.List<string>();
            for (int i = 0; i < table.Columns.Count; i++)
            {
                if (table.Columns[i].ColumnName != keyColumn)
                    sets.Add("[" + table.Columns[i].ColumnName + "] = @p" + i);
            }
            if (sets.Count == 0 || !TryOpen())
                return false;
            try
            {
                SqlCommand command = new SqlCommand("UPDATE [" + table.TableName + "] SET " + string.Join(", ", sets) + " WHERE [" + keyColumn + "] = @key", connection);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (table.Columns[i].ColumnName != keyColumn)
                        command.Parameters.AddWithValue("@p" + i, row[i] ?? DBNull.Value);
                }
                command.Parameters.AddWithValue("@key", row[keyColumn] ?? DBNull.Value);
                return command.ExecuteNonQuery() > 0;
            }
            catch (SqlException ex)
            {
                Log.add(ex.ToString(), "DBConnect", 0);
                return false;
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>Whether a handgun's disposal clears its approval (the application setting IsApprovalRequired).</summary>
        public bool IsApprovalRequired()
        {
            return TelvoLio.Utility.ExtensionMethods.ConvertToBool(GetSetting("IsApprovalRequired"));
        }
    }
}
