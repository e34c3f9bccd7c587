using System;
using System.Data;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the acquisition windows (written from their callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>
        /// Clears the acquisition's pending list (called when a new dealer transaction starts, when the dealer is
        /// saved and when the window closes, with the details text, a flag, the acquisition id, 0 and two empty
        /// texts): the book's firearms kept under the acquisition's id (tempid) are taken out from under it. Only the
        /// id names rows; the other values are not used.
        /// </summary>
        public void ClearDocumentList(string details, bool flag, int acquireId, int para_int_2, string para_string_1, string para_string_2)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("UPDATE firearms SET tempid = NULL WHERE tempid = @acquireId", new { acquireId });
            }
        }    

        /// <summary>
        /// Puts the acquisition's firearm into the book (table firearms): the row's columns that the book has,
        /// except its id, are inserted as a new firearm.
        /// </summary>
        public void AddAcquisitionItem(DataRow para_row_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                var book = new DataTable();
                book.Load(cnn.ExecuteReader("SELECT TOP 0 * FROM firearms"));
                var names = new System.Collections.Generic.List<string>();
                var p = new DynamicParameters();
                foreach (DataColumn column in para_row_1.Table.Columns)
                {
                    if (!book.Columns.Contains(column.ColumnName) || string.Equals(column.ColumnName, "id", StringComparison.OrdinalIgnoreCase))
                        continue;
                    p.Add("@p" + names.Count, para_row_1.IsNull(column) ? null : para_row_1[column]);
                    names.Add(column.ColumnName);
                }
                cnn.Execute("INSERT INTO firearms ([" + string.Join("], [", names) + "]) VALUES ("
                    + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")", p);
            }
        }

        /// <summary>Takes the firearm with this id out of the book.</summary>
        public void DeleteAcquireDetail(int para_int_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("DELETE FROM firearms WHERE id = @id", new { id = para_int_1 });
            }
        }

        /// <summary>Takes the acquisition's firearms (those under its id) out of the book.</summary>
        public void DeleteAcquisition(int para_int_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("DELETE FROM firearms WHERE tempid = @id", new { id = para_int_1 });
            }
        }

        /// <summary>The ATF code of a firearm type (ATFFirearmType); null when the type is not listed.</summary>
        public string GetFirearmTypeCode(string para_string_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.ExecuteScalar<string>("SELECT FirearmCode FROM ATFFirearmType WHERE FirearmType = @type", new { type = para_string_1 });
            }
        }

        /// <summary>
        /// Keeps a grid row's calibre in the store's list of calibres (CaliberGauge) when it is not listed yet; the
        /// acquisition's window calls it for each row as it closes. The list is the store's, so the acquisition id
        /// names nothing in it.
        /// </summary>
        public void GetValue(string para_string_1, int para_int_1)
        {
            if (string.IsNullOrWhiteSpace(para_string_1))
                return;
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("IF NOT EXISTS (SELECT 1 FROM CaliberGauge WHERE caliberGauge = @caliber) INSERT INTO CaliberGauge (caliberGauge) VALUES (@caliber)",
                    new { caliber = para_string_1.Trim() });
            }
        }

        /// <summary>True when the firearm type is one of the ATF firearm types (ATFFirearmType).</summary>
        public bool IsListedFirearmTypeDescription(string para_string_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.ExecuteScalar<int>("SELECT COUNT(*) FROM ATFFirearmType WHERE FirearmType = @type", new { type = para_string_1 }) > 0;
            }
        }

        /// <summary>Puts the book's firearm with this serial number under the acquisition's id.</summary>
        public void LinkItemToAcquisition(string para_string_1, int para_int_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("UPDATE firearms SET tempid = @acquireId WHERE serialnumber = @serial", new { acquireId = para_int_1, serial = para_string_1 });
            }
        }

        /// <summary>Takes the firearm out from under the acquisition's id.</summary>
        public void RemoveFromAcquisition(int para_int_1, int para_int_2)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("UPDATE firearms SET tempid = NULL WHERE id = @id AND tempid = @acquireId", new { id = para_int_1, acquireId = para_int_2 });
            }
        }

        /// <summary>Keeps the acquisition's form record (table NFA_Forms); its id is set from the new row.</summary>
        public void Save(NFA_Forms_Model para_nfa_forms_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                para_nfa_forms_1.id = cnn.ExecuteScalar<int>(
                    "INSERT INTO NFA_Forms (Form_Type, Transferee, Date_Created, Date_Completed, Form_Name, Form_Path, Status, F4473_Id, Firearm_Ids, Vendor_Id, FormNumber, Form_Display) "
                    + "VALUES (@Form_Type, @Transferee, @Date_Created, @Date_Completed, @Form_Name, @Form_Path, @Status, @F4473_Id, @Firearm_Ids, @Vendor_Id, @FormNumber, @Form_Display); "
                    + "SELECT CAST(SCOPE_IDENTITY() AS int);", para_nfa_forms_1);
            }
        }

        /// <summary>
        /// Writes the acquisition's form record as XML beside its report: the report's file name with ".xml",
        /// in the folder the record names (created when missing).
        /// </summary>
        public void SaveNFA_FormToXml(NFA_Forms_Model para_nfa_forms_1)
        {
            System.IO.Directory.CreateDirectory(para_nfa_forms_1.Form_Path);
            string file = System.IO.Path.Combine(para_nfa_forms_1.Form_Path, System.IO.Path.ChangeExtension(para_nfa_forms_1.Form_Name, ".xml"));
            using (var stream = System.IO.File.Create(file))
            {
                new System.Xml.Serialization.XmlSerializer(typeof(NFA_Forms_Model)).Serialize(stream, para_nfa_forms_1);
            }
        }

        /// <summary>
        /// Takes the next transaction number of the vendor ("New Dealer" for a new dealer acquisition) and returns
        /// it as text: a counter kept in the Setting table under "VendorTranID " and the vendor's name, 1 the first
        /// time.
        /// </summary>
        public string SetVendorTranID(string para_string_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.ExecuteScalar<string>(
                    "UPDATE [Setting] SET [Value] = CAST(CAST([Value] AS int) + 1 AS nvarchar(255)) WHERE [Name] = @name; "
                    + "IF @@ROWCOUNT = 0 INSERT INTO [Setting] ([Name], [Value]) VALUES (@name, '1'); "
                    + "SELECT [Value] FROM [Setting] WHERE [Name] = @name;",
                    new { name = "VendorTranID " + para_string_1 }) ?? string.Empty;
            }
        }

        /// <summary>Sets the firearm's acquisition date and where it came from.</summary>
        public void UpdateAcquireDate(int para_int_1, DateTime para_date_1, string para_string_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("UPDATE firearms SET acquiredate = @date, acquirename = @source WHERE id = @id", new { id = para_int_1, date = para_date_1, source = para_string_1 });
            }
        }

        /// <summary>Sets the firearm's acquisition date and where it came from (as UpdateAcquireDate).</summary>
        public void UpdateGunStatus(int para_int_1, DateTime para_date_1, string para_string_1)
        {
            UpdateAcquireDate(para_int_1, para_date_1, para_string_1);
        }

        /// <summary>Sets the serial number of the book's firearm with this id.</summary>
        public void UpdateRecordSerial(string para_string_1, int para_int_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("UPDATE firearms SET serialnumber = @serial WHERE id = @id", new { serial = para_string_1, id = para_int_1 });
            }
        }

        /// <summary>
        /// Saves the acquisition's own record (row 0 of its table: date, seller, licence ...) onto the book's
        /// firearms of this acquisition (those under its id): each of the record's filled columns that the book
        /// has, except the ids, is written; the firearms' own columns, empty in the record, are left alone.
        /// </summary>
        public void SaveAcquisition(DataTable acquisition, int acquireId)
        {
            if (acquisition.Rows.Count == 0)
                return;
            DataRow record = acquisition.Rows[0];
            using (IDbConnection cnn = OpenConnection())
            {
                var book = new DataTable();
                book.Load(cnn.ExecuteReader("SELECT TOP 0 * FROM firearms"));
                var sets = new System.Collections.Generic.List<string>();
                var p = new DynamicParameters();
                p.Add("@acquireId", acquireId);
                foreach (DataColumn column in acquisition.Columns)
                {
                    if (record.IsNull(column) || !book.Columns.Contains(column.ColumnName) || string.Equals(column.ColumnName, "id", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(column.ColumnName, "tempid", StringComparison.OrdinalIgnoreCase))
                        continue;
                    p.Add("@p" + sets.Count, record[column]);
                    sets.Add("[" + column.ColumnName + "] = @p" + sets.Count);
                }
                if (sets.Count > 0)
                    cnn.Execute("UPDATE firearms SET " + string.Join(", ", sets) + " WHERE tempid = @acquireId", p);
            }
        }

        /// <summary>
        /// The rows of a table with this id (@para_int_1); id 0 gives the table's columns with no rows. The
        /// table is named after the database table, so SqlUpdateDataTable writes it back there.
        /// </summary>
        public static DataTable GetSchema(DataAccess data, string tableName, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            DataTable table = data.Select("SELECT * FROM [" + tableName + "] WHERE id = @para_int_1", para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
            table.TableName = tableName;
            return table;
        }

        /// <summary>Clears the row errors of a table before it is written.</summary>
        public static void Reset(DataTable table)
        {
            foreach (DataRow row in table.Rows)
                row.ClearErrors();
        }

        /// <summary>Attaches the procedure that runs after the table is written (see AttemptExecute).</summary>
        public static void SetDatablockValue(DataTable table, string procedure)
        {
            table.ExtendedProperties["procedure"] = procedure;
        }

        /// <summary>Writes the table back (DBConnect.SqlUpdateDataTable), then runs its attached procedure; true when both succeed.</summary>
        public static bool AttemptExecute(DBConnect connection, DataTable table, bool manufacturing)
        {
            if (!connection.SqlUpdateDataTable(table, manufacturing))
                return false;
            string procedure = table.ExtendedProperties["procedure"] as string;
            return string.IsNullOrEmpty(procedure) || connection.Execute("EXEC [" + procedure + "]");
        }

        /// <summary>Starts a new acquisition of the manufacturer: a row of acquisitions_master (licence, description, exempt flag).</summary>
        public static void AddAcquisitionMaster(DataAccess data, string ffl, string description, string exempt)
        {
            using (IDbConnection cnn = data.OpenConnection())
            {
                cnn.Execute("INSERT INTO acquisitions_master (ffl, description, exempt, created) VALUES (@ffl, @description, @exempt, GETDATE())",
                    new { ffl, description, exempt });
            }
        }

        /// <summary>True when the program keeps its data in the web database (the WebDb setting).</summary>
        public bool getWebDbFlag()
        {
            return GetSettingBool("WebDb");
        }

        /// <summary>A stored setting (table settings) by name; empty when none is stored.</summary>
        public string this[string name]
        {
            get { return GetSettingByName(name); }
        }

        /// <summary>True when a connection to the database opens (FFLSearch checks this before reading). The flag the caller
        /// passes is not known from it and is not used.</summary>
        public bool connectionState(bool para_bool_1)
        {
            try
            {
                using (IDbConnection cnn = OpenConnection())
                {
                    return cnn.State == ConnectionState.Open;
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }
    

        /// <summary>
        /// The manufacturer's jobs (acquisitions_master), newest first, for the job grid: the job's id, its
        /// description, customer licence and contact under the three captions given, and when it was started. A
        /// job age above 0 keeps the jobs started within that many days; inactive jobs are listed only when asked.
        /// </summary>
        public DataTable GetJobsInStages(object para_value_1, object para_value_2, object para_value_3, object para_value_4, object para_value_5)
        {
            int age = Convert.ToInt32(para_value_4);
            string sql = "SELECT [id], [description] AS " + Caption(para_value_1) + ", [ffl] AS " + Caption(para_value_2)
                + ", [contact] AS " + Caption(para_value_3) + ", [created] FROM acquisitions_master"
                + " WHERE (@age <= 0 OR [created] >= @since) AND (@inactive = 1 OR ISNULL([inactive], 0) = 0)"
                + " ORDER BY [created] DESC, [id] DESC";
            using (IDbConnection cnn = OpenConnection())
            {
                var table = new DataTable();
                table.Load(cnn.ExecuteReader(sql, new { age, since = DateTime.Today.AddDays(-age), inactive = Convert.ToBoolean(para_value_5) ? 1 : 0 }));
                return table;
            }
        }

        /// <summary>A column caption as a bracketed name ("]" doubled).</summary>
        private static string Caption(object caption)
        {
            return "[" + Convert.ToString(caption).Replace("]", "]]") + "]";
        }
    }
}
