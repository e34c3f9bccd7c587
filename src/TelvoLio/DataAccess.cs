/*
 * Runs parameterized SQL Server queries through Dapper for serial-number checks, firearm-row
 * deletes, row counts and lookups in ATF_Master. Every query method opens its own SqlConnection
 * built from ConnectString inside a using block, so no connection is shared between calls.
 * ConnectString returns staticConnectString, which is read from the "conn" setting and can be
 * replaced at run time, and falls back to a built-in string when that is null or empty. The
 * ATF_Master lookups swallow any exception and return an empty string instead.
 */
namespace TelvoLio
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Dapper;
    using System.Windows.Forms;

    public partial class DataAccess : IDisposable
    {
        private bool disposed;
        public string ErrorNotice = string.Empty;

        private string catalogName;
        /// <summary>
        /// Plain stored value; ConnectString never reads it, and ConnectionStringHelper takes its
        /// catalog as an argument instead.
        /// </summary>
        public string Catalog
        {
            get { return catalogName; }
            set { catalogName = value; }
        }

        // The server the built-in string names is not this machine's: the "conn" setting points it here.
        private string staticConnectStringValue = System.Configuration.ConfigurationManager.ConnectionStrings["conn"]?.ConnectionString;
        /// <summary>
        /// Setting this to a non-empty value makes every later connection use it; setting it to
        /// null or empty brings back the built-in string.
        /// </summary>
        public string staticConnectString
        {
            get { return staticConnectStringValue; }
            set { staticConnectStringValue = value; }
        }

        /// <summary>
        /// Rebuilt on every get, so a change to staticConnectString affects the next query without
        /// recreating this object.
        /// </summary>
        public string ConnectString
        {
            get
            {
                // Both branches return the same values, so the machine name does not change the
                // result.
                if (Environment.MachineName.Contains("M2"))
                {
                    if (string.IsNullOrEmpty(this.staticConnectString)) return @"Integrated Security=False;Initial Catalog=FFL;Data Source=sqlhost.example\SQLEXPRESS01;User ID=app_user;password=<password>";
                    else
                        return this.staticConnectString;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.staticConnectString)) return @"Integrated Security=False;Initial Catalog=FFL;Data Source=sqlhost.example\SQLEXPRESS01;User ID=app_user;password=<password>";
                    else
                        return this.staticConnectString;
                }
            }
        }


        /// <summary>
        /// No resources are released in either branch; the call only marks the object disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed == false)
            {
                if (disposing)
                {
                }
            }
            // Set outside the check, so repeat calls leave it true.
            this.disposed = true;
        }

        /// <summary>
        /// The same connection string as ConnectString, under the name the query files use.
        /// </summary>
        public string ConnectionString
        {
            get { return ConnectString; }
        }

        /// <summary>
        /// ConnectString with another catalog; null or empty keeps the catalog of ConnectString.
        /// </summary>
        private string ConnectionStringHelper(string catalog)
        {
            // Returning ConnectString unchanged here keeps its own Initial Catalog.
            if (string.IsNullOrEmpty(catalog))
                return ConnectString;
            // The builder parses the full string and replaces only the catalog, e.g. catalog "X"
            // yields the same server and login with Initial Catalog=X.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectString);
            builder.InitialCatalog = catalog;
            return builder.ConnectionString;
        }

        /// <summary>
        /// A new, closed connection on ConnectString; Dapper opens it when a query runs. The
        /// query files name it connection, Connection or Connect().
        /// </summary>
        private IDbConnection connection
        {
            // Each get makes a separate connection, so two reads of this property give two
            // different objects that the caller must dispose.
            get { return new SqlConnection(ConnectString); }
        }

        private IDbConnection Connection
        {
            get { return new SqlConnection(ConnectString); }
        }

        private IDbConnection Connect()
        {
            return new SqlConnection(ConnectString);
        }

        /// <summary>
        /// A new connection on ConnectString, already open.
        /// </summary>
        private IDbConnection OpenConnection()
        {
            // Open is called before returning, so connection failures surface here rather than at
            // the first query.
            SqlConnection cnn = new SqlConnection(ConnectString);
            cnn.Open();
            return cnn;
        }

        public DataAccess() { }
        public IDbConnection _connection;
        public IDbTransaction _transaction;

        /// <summary>
        /// Calls Dispose(false), so the disposing branch is not entered; SuppressFinalize still
        /// stops any finalizer from running.
        /// </summary>
        public void Dispose()
        {
            Dispose(false);
            GC.SuppressFinalize(this);
        }

        #region DataTable Methods
        /// <summary>
        /// Returns the ckey and ID_Key of every F_T4473 row with this serial and EntryTypeKey 'I';
        /// no match gives an empty table with those two columns.
        /// </summary>
        public DataTable getExistingSerial(string serialnumber)
        {
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@SerialNumber", serialnumber);

            string query = "SELECT ckey, ID_Key from  F_T4473 where SerialNumber = @SerialNumber and  EntryTypeKey = 'I'";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                DataTable dataTable = new DataTable();
                // The table must be filled inside the using block because the reader reads from
                // the connection that the block disposes.
                dataTable.Load(sqlConnection.ExecuteReader(query, parameters));
                return dataTable;
            }

        }

        #endregion

        #region CRUD functions
        /// <summary>
        /// Returns the current row count of F_T4473b as it stands, e.g. 12 rows gives 12 and an
        /// empty table gives 0.
        /// </summary>
        public int GetNextSN()
        {
            string query = "Select count(*) From F_T4473b";


            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                return sqlConnection.ExecuteScalar<int>(query);
            }
        }



        /// <summary>
        /// Both conditions must match, so only rows for this serial under this IFL_Key are deleted;
        /// other serials under the same key remain.
        /// </summary>
        public void DeleteMultipleFirearms(string serialnumber, int tempid)
        {
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@SerialNumber", serialnumber);
            parameters.Add("@tempid", tempid);


            string query = @"Delete from F_T4473_Multiple where SerialNumber = @SerialNumber and IFL_Key = @tempid";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                sqlConnection.Execute(query, parameters);
            }
        }


        public void DeleteFirearms(int firearmid)
        {
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@ckey", firearmid);


            string query = @"Delete from F_T4473_Multiple where IFL_Key = @ckey";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                // Query runs the delete statement just as Execute would; the rows it returns are
                // discarded.
                sqlConnection.Query(query, parameters);
            }
        }

        /// <summary>
        /// Uses the same filter as getExistingSerial; 0 means the serial is free and any larger
        /// count means it is already present with type 'I'.
        /// </summary>
        public int checkDupSerial(string serialnumber)
        {
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@SerialNumber", serialnumber);

            string query = "Select count(*) From F_T4473 WHERE  SerialNumber = @SerialNumber and EntryTypeKey = 'I'";


            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                return sqlConnection.ExecuteScalar<int>(query, parameters);
            }
        }



        /// <summary>
        /// ExecuteScalar keeps only the first column of the first matching row, so with Select *
        /// the result depends on ATF_Master's column order and not on the method name.
        /// </summary>
        public string GetCBCOObySku(string sku)
        {
            string vcb = string.Empty;
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@SKU", sku);
            string query = "Select * FROM ATF_Master WHERE Sku = @SKU";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {

                try
                {
                    // If the query throws, the exception is dropped and vcb stays as the empty
                    // string; a missing row or a null value gives null instead.
                    vcb = sqlConnection.ExecuteScalar<string>(query, parameters);
                }
                catch { }

            }
            return vcb;
        }



        /// <summary>
        /// Same pattern as GetCBCOObySku, matching on Manufacturer; with several matching rows, the
        /// first row the server returns decides the result.
        /// </summary>
        public string GetCBCOObyMan(string Man)
        {
            string vcb = string.Empty;
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@Manufacturer", Man);
            string query = "Select * FROM ATF_Master WHERE Manufacturer = @Manufacturer";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {

                try
                {
                    vcb = sqlConnection.ExecuteScalar<string>(query, parameters);
                }
                catch { }

            }
            return vcb;
        }



        /// <summary>
        /// Runs the same query text as GetCBCOObySku, so for the same sku both return the same
        /// value.
        /// </summary>
        public string GetCBFirearmType(string sku)
        {
            string vcb = string.Empty;
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@SKU", sku);

            string query = "Select * FROM ATF_Master WHERE Sku = @SKU";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                try
                {
                    vcb = sqlConnection.ExecuteScalar<string>(query, parameters);
                }
                catch { }
            }
            return vcb;
        }


        /// <summary>
        /// Both model and manufacturer must match; the result is the first column of the first row,
        /// or empty after an error.
        /// </summary>
        public string GetCBFirearmType(string model,string manufacturer)
        {
            string vcb = string.Empty;
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@Model", model);
            parameters.Add("@Manufacturer", manufacturer);
            string query = "Select * FROM ATF_Master WHERE Model = @Model AND  Manufacturer = @Manufacturer";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                try
                {
                    vcb = sqlConnection.ExecuteScalar<string>(query, parameters);
                }
                catch { }
            }
            return vcb;
        }



        /// <summary>
        /// Runs the same query as the model and manufacturer overload of GetCBFirearmType, so both
        /// return the same first-column value.
        /// </summary>
        public string GetCBCaliberGauge(string model, string manufacturer)
        {
            string vcb = string.Empty;
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@Model", model);
            parameters.Add("@Manufacturer", manufacturer);
            string query = "Select * FROM ATF_Master WHERE Model = @Model AND  Manufacturer = @Manufacturer";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                try
                {
                    vcb = sqlConnection.ExecuteScalar<string>(query, parameters);
                }
                catch { }
            }
            return vcb;
        }


        /// <summary>
        /// Same query and error handling as GetCBCaliberGauge; an empty string means the lookup
        /// threw.
        /// </summary>
        public string GetCBDescription(string model, string manufacturer)
        {
            string vcb = string.Empty;
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@Model", model);
            parameters.Add("@Manufacturer", manufacturer);
            string query = "Select * FROM ATF_Master WHERE Model = @Model AND  Manufacturer = @Manufacturer";

            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                try
                {
                    vcb = sqlConnection.ExecuteScalar<string>(query, parameters);
                }
                catch { }
            }
            return vcb;
        }




        /// <summary>
        /// Counts F_Type rows whose TypeID equals id; a count above zero means the ID is already in
        /// use.
        /// </summary>
        public int checkDupInventoryID(string id)
        {
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@TypeID", id);

            string query = "Select count(*) From F_Type  WHERE TypeID = @TypeID";


            using (IDbConnection sqlConnection = new SqlConnection(ConnectString))
            {
                return sqlConnection.ExecuteScalar<int>(query, parameters);
            }
        }
        #endregion
    }



}
