/*
 * Wraps a SQL Server connection for lookups on firearm forms, inventory serials and dealer licence
 * numbers. Each public query method follows the same order: TryOpen builds and opens a fresh
 * SqlConnection, the query runs, and CloseConnection closes and disposes it in a finally block.
 * Failures are logged through Log.add, and the method returns a default such as 0, false or an
 * empty DataTable instead of throwing. The connection field is the only state the methods share,
 * and it is replaced on every open. Catalog and connectionString are used only by
 * checkManufacturing; the queries run on the connection built from the server string alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Replaced by a new SqlConnection in TryOpen and CanOpenConnection, so it refers to
        /// whichever connection was opened most recently.
        /// </summary>
        private SqlConnection connection;
        private bool disposed = false;
        private string catalogName;
        /// <summary>
        /// Server string plus ";Initial Catalog=" and the catalog, built once in Initialize.
        /// Setting Catalog later does not rebuild it.
        /// </summary>
        public string connectionString;
        private long lastTicks;
        public string Catalog
        {
            get { return catalogName; }
            set { catalogName = value; }
        }

        /// <summary>
        /// The catalog defaults to "telvolio" when none is passed.
        /// </summary>
        public DBConnect(string Catalog = "telvolio")
        {
            catalogName = Catalog;
            Initialize();
        }

        private void Initialize()
        {
            connection = new SqlConnection(SecretProvider.GetLocalSqlServerString());
            // Example: with Catalog "telvolio" the value ends in ";Initial Catalog=telvolio",
            // which is the segment checkManufacturing later searches for.
            connectionString = String.Concat(SecretProvider.GetLocalSqlServerString(), ";Initial Catalog=" + Catalog);
        }

        public bool CanOpenConnection()
        {
            // Tests reachability with a new connection. Unlike TryOpen, it shows no message box
            // and logs the exception instead.
            connection = new SqlConnection(SecretProvider.GetLocalSqlServerString());
            try
            {
                this.connection.Open();
                // Runs the same DATEFORMAT setting as TryOpen. An error here is inside the try, so
                // a failing SqlException makes the method return false.
                new SqlCommand("SET DATEFORMAT mdy;", this.connection).ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                Log.add(err.ToString(), "DBConnect", 0);
                return false;
            }
        }

        /// <summary>
        /// Returns false only when Open throws a SqlException. A failure in the later DATEFORMAT
        /// step is ignored, and the method still returns true.
        /// </summary>
        private bool TryOpen()
        {
            connection = new SqlConnection(SecretProvider.GetLocalSqlServerString());
            try
            {
                this.connection.Open();
            }
            catch (SqlException err)
            {
                // Only error numbers 0 and 1045 produce a message box for the user. Any other
                // number fails silently with false.
                switch (err.Number)
                {
                    case 0:
                        DialogResult result4 = ffl_messagebox.Show("Cannot connect to server. Please contact administrator.");
                        break;
                    case 1045:
                        DialogResult result1 = ffl_messagebox.Show("Wrong Password / Username. Please contact administrator.");
                        break;
                    default:
                        break;
                }
                return false;
            }

            try
            {
                // "mdy" makes the session read date strings as month-day-year, so "03/04/2020" is
                // 4 March rather than 3 April.
                SqlCommand cmd = new SqlCommand("SET DATEFORMAT mdy;", this.connection);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {

            }
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.connection.Close();
                }
            }
            // Set even when disposing is false, so a later Dispose(true) will not close the
            // connection.
            disposed = true;
        }

        /// <summary>
        /// Closes and disposes the current connection. A SqlException is logged with its message
        /// only, and the method returns false.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                this.connection.Close();
                this.connection.Dispose();
                return true;
            }
            catch (SqlException err)
            {
                Log.add(err.Message, "DBConnect", 0);
                return false;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the first matching dealerId. It returns 0 when no row matches, because
        /// ExecuteScalar's null becomes 0, and also when the connection or the query fails.
        /// </summary>
        public int checkDupFFL(string fflNumber, bool manufacturing = false)
        {
            string query = "SELECT TOP(1) dealerId FROM fflDealers WHERE fflNumber = @fflNumber";
            int dealerId = 0;
            if (TryOpen())
            {
                if (manufacturing)
                {
                    // Switches the open session to the manufacturing database before the lookup.
                    // This runs outside the try block.
                    new SqlCommand("USE manufacturing;", this.connection).ExecuteNonQuery();
                }
                try
                {
                    SqlCommand cmd = new SqlCommand(query, this.connection);
                    SqlParameter par = cmd.Parameters.AddWithValue("@fflNumber", fflNumber);
                    // The value is passed as a parameter, so the licence number is never spliced
                    // into the SQL text.
                    dealerId = Convert.ToInt32((cmd.ExecuteScalar() ?? 0));
                }
                catch (SqlException ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    bool currentDb = CloseConnection();
                }
            }
            return dealerId;
        }

        /// <summary>
        /// Runs caller-supplied SQL and reads the first column of the first row as a boolean.
        /// Example: a result of 1 gives true, 0 gives false, and no rows gives false. Any failure
        /// also yields false.
        /// </summary>
        public bool checkTable(string query, bool manufacturing = false)
        {
            bool count = false;
            if (TryOpen())
            {
                if (manufacturing)
                {
                    new SqlCommand("USE manufacturing;", this.connection).ExecuteNonQuery();
                }
                try
                {
                    count = Convert.ToBoolean(new SqlCommand(query, this.connection).ExecuteScalar() ?? false);
                }
                catch (SqlException ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    bool currentDb = CloseConnection();
                }
            }
            return count;
        }

        /// <summary>
        /// Same steps as checkTable: the first scalar becomes a boolean, and no row or a failure
        /// gives false.
        /// </summary>
        public bool checkIdentity(string query, bool manufacturing = false)
        {
            bool count = false;
            if (TryOpen())
            {
                if (manufacturing)
                {
                    new SqlCommand("USE manufacturing;", this.connection).ExecuteNonQuery();
                }
                try
                {
                    count = Convert.ToBoolean(new SqlCommand(query, this.connection).ExecuteScalar() ?? false);
                }
                catch (SqlException ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    bool currentDb = CloseConnection();
                }
            }
            return count;
        }

        public bool checkManufacturing()
        {
            bool manu = false;
            // Example: "...;Initial Catalog=telvolio" becomes "...;Initial Catalog=manufacturing".
            // If the text is not found, the string is unchanged and the probe opens the original
            // catalog.
            String query = this.connectionString.Replace("Initial Catalog=" + this.Catalog, "Initial Catalog=manufacturing");
            if (TryOpen())
            {
                try
                {
                    // The probe uses its own connection and is disposed when the block ends. manu
                    // becomes true only if Open succeeds.
                    using (SqlConnection manuConnection = new SqlConnection(query))
                    {
                        manuConnection.Open();
                        manu = true;
                    }
                }
                catch (SqlException ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    bool currentDb = CloseConnection();
                }
            }
            return manu;
        }

        public DataTable getExistingSerial(string serialNumber)
        {
            // Matches rows with this serial that have InventoryID 0 and a positive Form4473_ID.
            string query = "SELECT [Id] FROM [Inventory4473]  WHERE ([SerialNumber] = @SerialNumber) AND [InventoryID] = 0 AND [Form4473_ID] > 0 ";
            DataTable dtroster = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter dscmd = new SqlDataAdapter();
                    dscmd.SelectCommand = new SqlCommand(query, this.connection);
                    SqlParameter par = dscmd.SelectCommand.Parameters.Add(new SqlParameter("@SerialNumber", serialNumber));
                    int cnt = dscmd.Fill(dtroster);
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return dtroster;
        }

        public int checkDupSerial(string serialNumber)
        {
            // Returns the Id of any one row with this serial, or 0 when there is no match or the
            // query fails.
            string query = "SELECT TOP(1) Id FROM Inventory4473 WHERE SerialNumber = @SerialNumber";
            int id = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, this.connection);
                    SqlParameter par = cmd.Parameters.Add(new SqlParameter("@SerialNumber", serialNumber));
                    id = Convert.ToInt32((cmd.ExecuteScalar() ?? 0));
                }
                catch (SqlException ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return id;
        }

        public int checkDupInventoryID(string id)
        {
            string query = "SELECT TOP(1) Id FROM Inventory4473 WHERE Id = @Id";
            int serialId = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, this.connection);
                    // The id goes in as a string. SQL Server converts it when comparing, so
                    // non-numeric text raises a SqlException that is logged, and the method
                    // returns 0.
                    SqlParameter par = cmd.Parameters.Add(new SqlParameter("@Id", id));
                    serialId = Convert.ToInt32((cmd.ExecuteScalar() ?? 0));
                }
                catch (SqlException ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return serialId;
        }

        ////   SALE /////////////////////////////////

        public DataTable checkMultipleFirearmSale(string buyerName, DateTime current, DateTime previous, bool handgun = true)
        {
            // The flag chooses whether the handgun or the longGun column is compared with the
            // @handgun value. Both date bounds are inclusive: previous of 1 May and current of 5
            // May include sales on both days. Only rows with closedForm = 0 are returned.
            string query = (handgun) ? "SELECT [Id],[dateSold],[form4473],[report4473],[showSeller],[AmendmentFormID] FROM [Form4473] WHERE buyerName = @buyerName AND handgun = @handgun AND dateSold <= @current AND dateSold >= @previous AND closedForm = 0 " :
                "SELECT [Id],[dateSold],[form4473],[report4473],[showSeller],[AmendmentFormID] FROM [Form4473] WHERE buyerName = @buyerName AND longGun = @handgun AND dateSold <= @current AND dateSold >= @previous AND closedForm = 0 ";
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter dscmd = new SqlDataAdapter();
                    dscmd.SelectCommand = new SqlCommand(query, this.connection);
                    SqlParameter par = dscmd.SelectCommand.Parameters.Add(new SqlParameter("@buyerName", buyerName));
                    SqlParameter bool1 = dscmd.SelectCommand.Parameters.Add(new SqlParameter("@handgun", 1));
                    SqlParameter status = dscmd.SelectCommand.Parameters.Add(new SqlParameter("@status", "Active"));
                    // The dates are typed as DateTime parameters, so they are not parsed as
                    // strings and do not depend on the DATEFORMAT setting.
                    SqlParameter current1 = dscmd.SelectCommand.Parameters.Add("@current", SqlDbType.DateTime);
                    current1.Value = current;
                    SqlParameter previous1 = dscmd.SelectCommand.Parameters.Add("@previous", SqlDbType.DateTime);
                    previous1.Value = previous;
                    int cnt = dscmd.Fill(dt);
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return dt;
        }
    }
}
