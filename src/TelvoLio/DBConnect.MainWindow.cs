using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Statements of the main window, lost-and-stolen and firearm editing windows (written from their callers). A
    /// lost-and-stolen report is a LostStolenReport row; its firearms are the list the add dialog keeps under its id
    /// (TempFirearm's current4473id, as for a 4473).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// Enters the firearm with that serial number in the bound book as lost or stolen, when it is still in stock (no
        /// disposition yet): disposition dated now, name and type LOST/STOLEN. True when a firearm was entered.
        /// </summary>
        public bool AddFirearmToBBIfOut(string para_string_1)
        {
            return NonQueryWith("UPDATE firearms SET dispositiondate = GETDATE(), dispositionname = 'LOST/STOLEN', dispositiontype = 'LOST/STOLEN' " +
                "WHERE serialnumber = @serial AND dispositiondate IS NULL", "@serial", para_string_1) > 0;
        }

        /// <summary>
        /// The firearm's history entries (firearms_history, by its firearm id) with a new blank entry added last, to be
        /// filled in and written back with SqlUpdateDataTable; id 0 gives the new entry alone, as Rows[0].
        /// </summary>
        public DataTable CreateTable(int para_int_1)
        {
            DataTable table = ReadById("SELECT * FROM firearms_history WHERE acquire_ellavan_id = @id", "firearms_history", para_int_1);
            table.Rows.Add(table.NewRow());
            return table;
        }

        /// <summary>Deletes a lost-and-stolen report; true when it was there.</summary>
        public bool DeleteLostStolen(int para_int_1)
        {
            return NonQueryWith("DELETE FROM LostStolenReport WHERE id = @id", "@id", para_int_1) > 0;
        }

        /// <summary>
        /// The screens (module buttons, as icon_string) the user has rights to in a module type: the welcome window
        /// shows the panel of each (tbl_permissions and tbl_modules, as GetOrCreateModule and Insert_Permission keep them).
        /// </summary>
        public DataTable GetAppIcons(int para_int_1, string para_string_1)
        {
            return Select("SELECT m.module_button AS icon_string FROM tbl_permissions p INNER JOIN tbl_modules m ON m.module_id = p.module_id WHERE p.user_id = @para_int_1 AND m.module_type = @para_string_1", para_int_1, 0, para_string_1, "", "", false);
        }

        /// <summary>
        /// Starts a lost-and-stolen report (LostandStolen: zip, store name, date updated, licensee name, city, county,
        /// state, the city's zip) dated now; returns its id, 0 when it was not stored.
        /// </summary>
        public int InsertLostStolen(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, string para_string_8)
        {
            return Convert.ToInt32(ScalarWith("INSERT INTO LostStolenReport (Zip, StoreName, DateUpdated, LicenseeName, City, County, State, CityZip, Created) " +
                "VALUES (@zip, @store, @updated, @licensee, @city, @county, @state, @cityzip, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)",
                "@zip", para_string_1, "@store", para_string_2, "@updated", para_string_3, "@licensee", para_string_4, "@city", para_string_5,
                "@county", para_string_6, "@state", para_string_7, "@cityzip", para_string_8) ?? 0);
        }

        /// <summary>
        /// The firearms on a lost-and-stolen report (the add dialog's list under its id), serial number first, with the
        /// manufacturer's id as TransferTypeTemplateID (the restricted manufacturers check reads it).
        /// </summary>
        public DataTable LoadFirearms(int para_int_1)
        {
            return Select("SELECT t.SerialNumber, t.Manufacturer, t.Model, t.Caliber, t.Type, m.idManufacturer AS TransferTypeTemplateID " +
                "FROM TempFirearm t LEFT JOIN lkup_manufacturers m ON m.manu = t.Manufacturer WHERE t.current4473id = @para_int_1 ORDER BY t.ID",
                para_int_1, 0, "", "", "", false);
        }

        /// <summary>Leaves a report closed unsaved as an open record (status Open when it has none yet).</summary>
        public void OpenFFLGunBooksRecord(int para_int_1)
        {
            NonQueryWith("UPDATE LostStolenReport SET Status = 'Open' WHERE id = @id AND Status IS NULL", "@id", para_int_1);
        }

        /// <summary>
        /// Saves a lost-and-stolen report: its status text and code, the date updated and the contact note; true when the
        /// report was there.
        /// </summary>
        public bool SaveLostStolen(int para_int_1, string para_string_1, int para_int_2, string para_string_2, string para_string_3)
        {
            return NonQueryWith("UPDATE LostStolenReport SET Status = @status, StatusCode = @code, DateUpdated = @updated, ContactNote = @note WHERE id = @id",
                "@status", para_string_1, "@code", para_int_2, "@updated", para_string_2, "@note", para_string_3, "@id", para_int_1) > 0;
        }

        /// <summary>Stores a configuration value of a database: the setting under the database's section (WriteKeyValue).</summary>
        public void SetConfigurationValue(string para_string_1, string para_string_2, string para_string_3)
        {
            WriteKeyValue(para_string_1, para_string_2, para_string_3);
        }

        /// <summary>Stamps the firearm's record as changed now (its updateDt); true when the firearm was there.</summary>
        public bool UpdateFirearm(int para_int_1)
        {
            return NonQueryWith("UPDATE firearms SET updateDt = GETDATE() WHERE id = @id", "@id", para_int_1) > 0;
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
