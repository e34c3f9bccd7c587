using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 004/009/010/012 report, acquisition and tool windows whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>Called from 009/Gunsmith/Acquire/GSAcquireUC.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void ReleaseSession(int para_int_1)
        {
            throw new NotSupportedException("DBConnect.ReleaseSession: its statement is not shipped");
        }

        /// <summary>Called from 009/Gunsmith/Acquire/ComboBoxFirearms.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable getFirearmTypes()
        {
            throw new NotSupportedException("DBConnect.getFirearmTypes: its statement is not shipped");
        }

        /// <summary>Called from 010/TelvoLio/AssemblyAcquire/TextBoxFFLValidator.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool IsAppStatus(string para_string_1)
        {
            throw new NotSupportedException("DBConnect.IsAppStatus: its statement is not shipped");
        }

        /// <summary>
        /// Records a dealer found by the FFL search (012 Mainform.5: licence name, business name, an always empty value,
        /// premises street, city, state, zip, FFL number, licence expiry, check time, FFL type) in Vendor: the row with that
        /// FFL number is updated, or added when there is none. The third value's column is not shown by the caller and is not
        /// stored.
        /// </summary>
        public void DoesFFLExist(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, string para_string_8, DateTime para_date_1, DateTime para_date_2, int para_int_1)
        {
            const string update = "UPDATE Vendor SET LICENSEE_NAME = @licensee, Name = @name, " +
                "Street1 = @street, City = @city, State = @state, ZipCode = @zip, " +
                "PREMISE_ADDRESS1 = @street, PREMISE_CITY = @city, PREMISE_STATE = @state, PREMISE_ZIP_CODE = @zip, " +
                "ExpireDate = @expires, EXPIRATION_DATE = @expires, verifiedDate = @checked, FFLTYPE = @type " +
                "WHERE FFLNumber = @ffl";
            const string insert = "INSERT INTO Vendor (FFLNumber, LICENSEE_NAME, Name, Street1, City, State, ZipCode, " +
                "PREMISE_ADDRESS1, PREMISE_CITY, PREMISE_STATE, PREMISE_ZIP_CODE, ExpireDate, EXPIRATION_DATE, verifiedDate, FFLTYPE) " +
                "VALUES (@ffl, @licensee, @name, @street, @city, @state, @zip, @street, @city, @state, @zip, @expires, @expires, @checked, @type)";
            if (TryOpen())
            {
                try
                {
                    foreach (string sql in new[] { update, insert })
                    {
                        SqlCommand cmd = new SqlCommand(sql, connection);
                        cmd.Parameters.AddWithValue("@ffl", para_string_8 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@licensee", para_string_1 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@name", para_string_2 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@street", para_string_4 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@city", para_string_5 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@state", para_string_6 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@zip", para_string_7 ?? string.Empty);
                        cmd.Parameters.AddWithValue("@expires", para_date_1);
                        cmd.Parameters.AddWithValue("@checked", para_date_2);
                        cmd.Parameters.AddWithValue("@type", para_int_1.ToString());
                        if (cmd.ExecuteNonQuery() > 0)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally { CloseConnection(); }
            }
        }

        /// <summary>Called from 012/TelvoLio/GraphicsDB/ImageClass.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public int GetCountFromDBTable(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.GetCountFromDBTable: its statement is not shipped");
        }

        /// <summary>A value the FFL search window keeps between sessions (012 MainForm.2/Mainform: "infobar" and others): the application setting of that name.</summary>
        public string GetLPT3(string para_string_1)
        {
            return GetSetting(para_string_1);
        }

        /// <summary>Called from 012/TelvoLio/Dashboad/QuickView/QuickView.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public object GetQuickViewData(string para_string_1, int para_int_1, int para_int_2, DateTime para_date_1, DateTime para_date_2, string para_string_2, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.GetQuickViewData: its statement is not shipped");
        }

        /// <summary>Called from 012/TelvoLio/Vendors/VendorEditForm.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public DataTable GetVendorItems(int para_int_1, bool para_bool_1)
        {
            throw new NotSupportedException("DBConnect.GetVendorItems: its statement is not shipped");
        }

        /// <summary>
        /// Stores a window's flag (012 MainForm.3: ("Dashboard", "Y"/"N", "Search")): the value under the name in the section,
        /// as SaveSetting(name, value, section) does. True when stored.
        /// </summary>
        public bool ReconcileRecordandGetErrMessage(string para_string_1, string para_string_2, string para_string_3)
        {
            return SaveSetting(para_string_3, para_string_2, para_string_1);
        }

        /// <summary>Stores a value GetLPT3 reads back (012 MainForm.2: the typed address): the application setting of that name. True when stored.</summary>
        public bool SetLPT3(string para_string_1, string para_string_2)
        {
            return SaveSetting(para_string_1, para_string_2);
        }
    

        /// <summary>Called from 012/Dashboad/QuickView/QuickView.Designer.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public int GetCount(string para_string_1, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DBConnect.GetCount: its statement is not shipped");
        }

        /// <summary>Called from 012/Dashboad/QuickView/QuickView.Designer.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public int GetCount(string para_string_1, DateTime para_date_1, DateTime para_date_2)
        {
            throw new NotSupportedException("DBConnect.GetCount: its statement is not shipped");
        }

        /// <summary>Called from 012/Dashboad/QuickView/QuickView.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public object ExecuteScalar(string para_string_1, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DBConnect.ExecuteScalar: its statement is not shipped");
        }
    }
}
