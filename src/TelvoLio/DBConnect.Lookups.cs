using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Small reads and writes the options, QuickBooks and tools windows call (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// Stores a setting of a section under "section.name" (as WriteKeyValue does); with an empty section under its
        /// own name. True when stored.
        /// </summary>
        public bool SaveSetting(string settingName, string settingValue, string section)
        {
            if (string.IsNullOrEmpty(section))
            {
                return SaveSetting(settingName, settingValue);
            }
            return WriteKeyValue(section, settingName, settingValue);
        }

        /// <summary>Runs a batch of SQL (Execute); the flag the callers pass is not known from them and is not used.</summary>
        public bool Execute(string sql, bool flag)
        {
            return Execute(sql);
        }

        /// <summary>True when the connection's catalog is on the server (CheckForDatabase).</summary>
        public bool Exists()
        {
            return CheckForDatabase(Catalog);
        }

        /// <summary>True when the table holds no rows (or cannot be read).</summary>
        public bool DataTableEmpty(string tableName)
        {
            object count = GetScalar("SELECT COUNT(*) FROM [" + (tableName ?? string.Empty).Replace("]", "]]") + "]");
            return count == null || Convert.ToInt32(count) == 0;
        }

        /// <summary>The first column of the query's first row; null when there is none or the query fails (logged).</summary>
        public object GetScalar(string query)
        {
            return ScalarWith(query);
        }

        /// <summary>
        /// How many vendors are on file with this FFL number (TBL_Vendor, as GetVendorID reads it). The flag the callers
        /// pass (manufacturing, or whether inactive vendors count) has no column to act on there; it is not used.
        /// </summary>
        public int GetNumberExists(string fflNumber, bool flag)
        {
            int count = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM TBL_Vendor WHERE curFFLNumber = @fflnumber", connection);
                    cmd.Parameters.AddWithValue("@fflnumber", fflNumber ?? string.Empty);
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return count;
        }

        /// <summary>
        /// Takes the catalog of the given connection string (its Initial Catalog) and keeps the string; the queries still
        /// open the program's server connection, as every DBConnect does.
        /// </summary>
        public void connectToDB(string dbConnectionString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(dbConnectionString);
            if (!string.IsNullOrEmpty(builder.InitialCatalog))
            {
                Catalog = builder.InitialCatalog;
            }
            connectionString = dbConnectionString;
        }

        /// <summary>
        /// Removes a QuickBooks item mapping (QBItemsxRef row); returns the rows removed. The user id the caller passes is
        /// not kept with the mapping; it is not used.
        /// </summary>
        public int RemoveFFLToQbIDMap(int xrefId, int userId)
        {
            return Delete("DELETE FROM [dbo].[QBItemsxRef] WHERE id = @ParaInt1", xrefId);
        }
    }
}
