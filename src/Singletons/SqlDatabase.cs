/*
 * Wraps SQL Server access for the forms: each public method calls OpenConnection, which builds a
 * fresh SqlConnection from the application settings. The method then runs one query, stored
 * procedure or scalar function, and closes and disposes that connection before returning. The
 * connection field is the only state the methods share, and every public call replaces it, so
 * overlapping calls on one instance would act on the same field. A SqlException while connecting
 * is turned into an empty result or a fallback integer, sometimes with a message box, rather than
 * being thrown. Lookup methods return rows as arrays of string lists, one list per column read,
 * and scalar methods convert their single value to an int.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;

namespace Singletons
{
    partial class SqlDatabase : IDisposable
    {
        /// <summary>
        /// Holds the connection in use; OpenConnection assigns a new instance on every call, and
        /// Dispose4 and CloseConnection act on whichever instance is current at that moment.
        /// </summary>
        private SqlConnection connection;

        public SqlDatabase()
        {
            // Builds a connection object from the settings without opening it, so the field is
            // non-null before any query or Dispose runs.
            InitializeConnection();
        }

        /// <summary>
        /// Guards Dispose4 so the connection is disposed at most once through this path.
        /// </summary>
        private bool disposed = false;
        private int rowCountValue = 0;

        public int rowCount
        {
            get { return rowCountValue; }
            set { rowCountValue = value; }
        }

        private void InitializeConnection()
        {
            connection = new SqlConnection(InstanceHolder484.GetConnectionString(SelfHolder094.GetSettings()));
        }

        /// <summary>
        /// Returns true only when Open succeeds. A SqlException becomes false, with a message box
        /// only for error number 0 or for the number from IntConstants; other error numbers return
        /// false silently, and exceptions of other types are not caught here.
        /// </summary>
        private bool OpenConnection()
        {
            // A new connection is needed each time because CloseConnection disposes the previous
            // one, and a disposed SqlConnection cannot be opened again.
            connection = new SqlConnection(InstanceHolder484.GetConnectionString(SelfHolder094.GetSettings()));

            try
            {
                connection.Open();
                return true;
            }
            catch (SqlException ex)
            {
                int errorNumber = ex.Number;
                if (errorNumber == 0)
                {
                    MessageBox.Show(StringResources.GetString(12174));
                }
                else if (errorNumber == IntConstants.GetFlag(63436))
                {
                    MessageBox.Show(StringResources.GetString(12271));
                }

                return false;
            }
        }


        /// <summary>
        /// Dispose pattern: only an explicit Dispose (disposing true) releases the managed
        /// connection, and the flag is set either way so a later call does nothing.
        /// </summary>
        protected virtual void Dispose4(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    connection.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Close followed by Dispose leaves the field holding a disposed object, which is why
        /// OpenConnection must build a new one before the next use. Only SqlException is caught; it
        /// is shown and turned into false.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                connection.Close();
                connection.Dispose();
                return true;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        public void Dispose()
        {
            Dispose4(true);
            // Tells the garbage collector not to run a finalizer for this object, since its
            // connection has already been released above.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs a caller-supplied query with all five named parameters bound whether or not the
        /// query text uses them; AddWithValue infers int for the voucher numbers and a string type
        /// for the three names. Returns an empty table when the connection cannot be opened.
        /// </summary>
        public DataTable GetPagedTable(string query, int voucherNo = 0, int voucherRevisedNo = 0,
            string licenseFirst = "",
            string licenseLast = "",
            string licenseMiddle = ""
            )
        {
            DataTable table = new DataTable();


            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(query, connection);
                    adapter.SelectCommand.Parameters.AddWithValue("@voucher_no", voucherNo);
                    adapter.SelectCommand.Parameters.AddWithValue("@voucher_revised_no", voucherRevisedNo);
                    adapter.SelectCommand.Parameters.AddWithValue("@license_first", licenseFirst);
                    adapter.SelectCommand.Parameters.AddWithValue("@license_last", licenseLast);
                    adapter.SelectCommand.Parameters.AddWithValue("@license_middle", licenseMiddle);
                    // Fill accepts changes on load by default, so loaded rows are in the Unchanged
                    // state, which the cleanup loop in the finally block relies on.
                    int filledRows = adapter.Fill(table);
                }
                catch (Exception ex)
                {
                    // Errors while filling are shown rather than rethrown, and the caller still
                    // receives whatever rows were loaded before the failure, after the filter
                    // below.
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                }
                finally
                {
                    // The finally block runs after both success and failure, so the connection is
                    // closed and the null filter applied before the table is returned.
                    CloseConnection();

                    for (int i = IntConstants.GetFlag(63464);
                        i < table.Rows.Count;
                        i += IntConstants.GetFlag(63472))
                    {
                        if (table.Rows[i].IsNull(IntConstants.GetFlag(63468)))
                        {
                            // Delete on an Unchanged row only marks it Deleted and keeps it in
                            // Rows, so indexes stay valid and no row is skipped; AcceptChanges
                            // then removes the marked rows. Example: with four loaded rows and one
                            // visited row null in the checked column, Count stays 4 during the
                            // loop and becomes 3 after AcceptChanges.
                            table.Rows[i].Delete();
                        }
                    }
                    table.AcceptChanges();
                }
            }
            return table;
        }
        public List<string>[] GetNameLists(string dataType)
        {
            // Only the exact strings PW and SELLER choose a table; any other value leaves the
            // command text empty.
            string query = dataType == "PW" ? "SELECT * FROM acusistw3_mssql.PWDetailData" : dataType == "SELLER" ? "SELECT * FROM acusistw3_mssql.SellerData" : "";

            // Both lists are created before connecting, so callers get empty lists rather than
            // nulls in these two slots when the connection fails.
            List<string>[] lists = new List<string>[IntConstants.GetFlag(63476)];
            lists[IntConstants.GetFlag(63480)] = new List<string>();
            lists[IntConstants.GetFlag(63484)] = new List<string>();
            if (OpenConnection())
            {
                // SqlCommand defaults to CommandType.Text, so the query selects from the table
                // explicitly rather than passing a bare name.
                SqlDataReader reader = new SqlCommand(query, connection).ExecuteReader();
                while (reader.Read())
                {
                    // A database NULL comes back as DBNull, whose ToString is the empty string, so
                    // each row adds exactly one entry to each list and the two lists stay
                    // index-aligned.
                    lists[IntConstants.GetFlag(63488)].Add(reader[IntConstants.GetFlag(63492)]?.ToString() ?? "");
                    lists[IntConstants.GetFlag(63496)].Add(reader[IntConstants.GetFlag(63500)]?.ToString() ?? "");
                }
                reader.Close();
                CloseConnection();
                return lists;
            }

            return lists;
        }
        /// <summary>
        /// Searches for a partial value across the id and name columns of the chosen table. A row
        /// is kept when its revised number is not '999999', or when it exceeds the highest revised
        /// number stored for a voucher whose id equals the search text exactly.
        /// </summary>
        public List<string>[] GetNameListsByKey(string idOrName, string firstOrLastName, string dataType)
        {
            // The @idOrName parameter is concatenated into the LIKE patterns, so it matches the
            // value anywhere in the column. At most 7 rows come back.
            string query = dataType == "PW" ? "SELECT TOP 7 ISNULL(VOUCHERID,'') as id,ISNULL(FIRSTNM,'') as name FROM acusistw3_mssql.PWDetailData WHERE (VOUCHERID like '%' + @idOrName + '%' or FIRSTNM like '%' + @idOrName + '%' or MDLNM like '%' + @idOrName + '%' or  LASTNM like '%' + @idOrName + '%') and (VOUCHERREVISEDNO <> '999999' OR VOUCHERREVISEDNO> (SELECT max(VoucherRevisedNo) FROM acusistw3_mssql.PWDetailData WHERE VOUCHERID = @idOrName ));" :
                dataType == "SELLER" ? "SELECT TOP 7 ISNULL(VOUCHERID,'') as id,ISNULL(LASTBUSINESSNM,'') as name FROM acusistw3_mssql.SellerData WHERE (VOUCHERID like '%' + @idOrName + '%' or LASTBUSINESSNM like '%' + @idOrName + '%') and (VOUCHERREVISEDNO <> '999999' OR VOUCHERREVISEDNO> (SELECT max(VoucherRevisedNo) FROM acusistw3_mssql.PWDetailData WHERE VOUCHERID = @idOrName ));" : "";

            // Same two index-aligned lists as GetNameLists; both queries alias their columns as id
            // and name and use ISNULL, so NULLs already arrive as empty strings.
            List<string>[] lists = new List<string>[IntConstants.GetFlag(63504)];
            lists[IntConstants.GetFlag(63508)] = new List<string>();
            lists[IntConstants.GetFlag(63512)] = new List<string>();
            if (OpenConnection())
            {
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@idOrName", idOrName);
                command.Parameters.AddWithValue("@firstOrLastNm", firstOrLastName);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    lists[IntConstants.GetFlag(63516)].Add(
                           reader[IntConstants.GetFlag(63520)]?.ToString() ?? "");
                    lists[IntConstants.GetFlag(63524)].Add(reader[IntConstants.GetFlag(63528)]?.ToString() ?? "");
                }
                reader.Close();
                CloseConnection();

                return lists;
            }

            return lists;
        }
        public List<string>[] GetQuadNameLists(string idOrName, string firstOrLastName)
        {
            // Like the queries above, the parameters here are concatenated outside the quotes,
            // so '%' + @idOrName + '%' matches the value anywhere in the column. The outer SELECT
            // returns a single totalcount column in one row.
            const string query =
                        "Select COUNT(*) as totalcount from (Select distinct a.VOUCHERID  from  ACUSISTW3_MSSQL.PWDetailData a "
                       + "left outer join ACUSISTW3_MSSQL.SellerData b on a.VREVISEDNO=b.VREVISEDNO  "
                       + "where(a.VREVISEDNO = (SELECT MAX(t2.VREVISEDNO) FROM ACUSISTW3_MSSQL.PWDetailData t2 where t2.VOUCHERID = a.VOUCHERID))"
                       + "and (a.VOUCHERID like '%' + @idOrName + '%' or a.MDLNM like '%' + @firstOrLastNm + '%')"
                       + "and (a.VREVISEDNO <> 'C000000007' or a.VREVISEDNO > (SELECT max(VREVISEDNO) FROM ACUSISTW3_MSSQL.PWDetailData WHERE VOUCHERID = @idOrName ))) a";

            // All four lists are created before connecting, so a failed connection still returns
            // them, empty.
            List<string>[] lists = new List<string>[IntConstants.GetFlag(63532)];
            lists[IntConstants.GetFlag(63536)] = new List<string>();
            lists[IntConstants.GetFlag(63540)] = new List<string>();
            lists[IntConstants.GetFlag(63544)] = new List<string>();
            lists[IntConstants.GetFlag(63548)] = new List<string>();
            if (OpenConnection())
            {
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@idOrName", idOrName);
                command.Parameters.AddWithValue("@firstOrLastNm", firstOrLastName);
                SqlDataReader reader = command.ExecuteReader();
                // Each row read adds one entry to each of the four lists, keeping them
                // index-aligned.
                while (reader.Read())
                {
                    lists[IntConstants.GetFlag(63552)].Add(
                           reader[IntConstants.GetFlag(63556)]?.ToString() ?? "");
                    lists[IntConstants.GetFlag(63560)].Add(reader[IntConstants.GetFlag(63564)]?.ToString() ?? "");
                    lists[IntConstants.GetFlag(63568)].Add(
                           reader[IntConstants.GetFlag(63572)]?.ToString() ?? "");
                    lists[IntConstants.GetFlag(63576)].Add(reader[IntConstants.GetFlag(63580)]?.ToString() ?? "");
                }
                reader.Close();
                CloseConnection();
                return lists;
            }

            return lists;
        }

        /// <summary>
        /// Same search and filters as GetNameListsByKey, but only one list is filled, with a single
        /// column per row, so the result carries one value per matching row rather than an id and
        /// name pair.
        /// </summary>
        public List<string>[] GetNameListsByPair(string idOrName, string firstOrLastName, string dataType)
        {
            string query = dataType == "PW" ? "SELECT TOP 7 ISNULL(VOUCHERID,'') as id,ISNULL(FIRSTNM,'') as name FROM acusistw3_mssql.PWDetailData WHERE (VOUCHERID like '%' + @idOrName + '%' or FIRSTNM like '%' + @idOrName + '%' or MDLNM like '%' + @idOrName + '%' or  LASTNM like '%' + @idOrName + '%') AND (VOUCHERREVISEDNO <> '999999' OR VOUCHERREVISEDNO> (SELECT max(VOUCHERREVISEDNO) FROM acusistw3_mssql.PWDetailData WHERE VOUCHERID = @idOrName ));" :
                dataType == "SELLER" ? "SELECT TOP 7 ISNULL(VOUCHERID,'') as id,ISNULL(LASTBUSINESSNM,'') as name FROM acusistw3_mssql.SellerData WHERE (VOUCHERID like '%' + @idOrName + '%' or LASTBUSINESSNM like '%' + @idOrName + '%') AND (VOUCHERREVISEDNO <> '999999' OR VOUCHERREVISEDNO> (SELECT max(VOUCHERREVISEDNO) FROM acusistw3_mssql.PWDetailData WHERE VOUCHERID = @idOrName ));" : "";

            List<string>[] lists = new List<string>[IntConstants.GetFlag(63584)];
            lists[IntConstants.GetFlag(63588)] = new List<string>();

            if (OpenConnection())
            {
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@idOrName", idOrName);
                command.Parameters.AddWithValue("@firstOrLastNm", firstOrLastName);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    lists[IntConstants.GetFlag(63592)].Add(reader[IntConstants.GetFlag(63596)]?.ToString() ?? "");
                }
                reader.Close();
                CloseConnection();

                return lists;
            }

            return lists;
        }

        /// <summary>
        /// Runs the stored procedure through a text exec statement, passing the two ints as its
        /// positional arguments, and collects one column from every row of the first result set
        /// only, since NextResult is never called.
        /// </summary>
        public List<string>[] GetNameListsByRange(int voucherNo, int voucherRevisedNo)
        {
            const string query = "exec ACUSISTW3_MSSQL.MobileLookupTransaction @VoucherNo,@VoucherRevisedNo";
            List<string>[] lists = new List<string>[IntConstants.GetFlag(63600)];
            lists[IntConstants.GetFlag(63604)] = new List<string>();
           
            if (OpenConnection())
            {
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@VoucherNo", voucherNo);
                command.Parameters.AddWithValue("@VoucherRevisedNo", voucherRevisedNo);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    lists[IntConstants.GetFlag(63608)].Add(reader[IntConstants.GetFlag(63612)]?.ToString() ?? "");
                }
                reader.Close();
                CloseConnection();

                return lists;
            }

            return lists;
        }

        /// <summary>
        /// Returns the integer from the GetMaxPageCount scalar function. A null or DBNull result
        /// becomes the empty string, which Convert.ToInt32 rejects with FormatException. That
        /// exception, like any other, lands in the bare catch and returns the first fallback, while
        /// a failed connection returns the second. Example: a scalar of 12 becomes "12", then 12.
        /// </summary>
        public int ExecuteScalarIntWithArgs(string firearmMaster, int voucherNo, int voucherRevisedNo)
        {
            const string query = "SELECT ACUSISTW3_MSSQL.GetMaxPageCount(@VoucherNo,@VoucherRevisedNo,@theFirearmMaster)";

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.AddWithValue("@VoucherNo", voucherNo);
                    command.Parameters.AddWithValue("@VoucherRevisedNo", voucherRevisedNo);
                    command.Parameters.AddWithValue("@theFirearmMaster", firearmMaster);
                    string scalarText = command.ExecuteScalar()?.ToString() ?? "";
                    int result = Convert.ToInt32(scalarText);
                    CloseConnection();
                    return result;

                }
                catch
                {
                    CloseConnection();
                    return IntConstants.GetFlag(63616);
                }
            }
            // Close also runs when opening failed; SqlConnection.Close on a connection that is not
            // open does not throw.
            CloseConnection();
            return IntConstants.GetFlag(63620);
        }
        /// <summary>
        /// Same flow as ExecuteScalarIntWithArgs for the parameterless GetAddAuditNo function, with
        /// its own pair of fallback values.
        /// </summary>
        public int ExecuteScalarIntDefault()
        {
            const string query = "select ACUSISTW3_MSSQL.GetAddAuditNo()";

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    string scalarText = command.ExecuteScalar()?.ToString() ?? "";
                    int result = Convert.ToInt32(scalarText);
                    CloseConnection();
                    return result;

                }
                catch
                {
                    CloseConnection();
                    return IntConstants.GetFlag(63624);
                }
            }
            CloseConnection();
            return IntConstants.GetFlag(63628);
        }
        public int ExecuteIntWithParameters(string voucherNo, string voucherRevisedNo, string licenseNo,
            string expireDate, string dataType)
        {
            string query = dataType == "PW" ? "select count(VOUCHERID) from acusistw3_mssql.PWDetailData where VOUCHERID=@theVoucherNo and VOUCHERREVISEDNO = @voucherRevisedNo and "
                           + "BuyerSellerSSNADDRRKN = dbo.fn_Encryption(@theLicenseNo)" :
                dataType == "SELLER" ? "select count(VOUCHERID) from acusistw3_mssql.SellerData where VOUCHERID=@theVoucherNo and VOUCHERREVISEDNO = @voucherRevisedNo and SSSLSSLICNO = @theLicenseNo and "
                           + "ISNULL(dbo.fn_Decryption(SSSLSSLICRXPDT), '') like '%' + @theExpireDate" : "";

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.AddWithValue("@theVoucherNo", voucherNo);
                    command.Parameters.AddWithValue("@voucherRevisedNo", voucherRevisedNo);
                    command.Parameters.AddWithValue("@theLicenseNo", licenseNo);
                    command.Parameters.AddWithValue("@theExpireDate", expireDate);
                    // The count arrives as an object; converting through its string form means a
                    // NULL scalar becomes "" and ends in the catch, returning the error fallback
                    // rather than 0.
                    string scalarText = command.ExecuteScalar()?.ToString() ?? "";

                    int result = Convert.ToInt32(scalarText);
                    CloseConnection();
                    return result;
                }
                catch
                {
                    CloseConnection();
                    return IntConstants.GetFlag(63632);
                }
            }
            CloseConnection();
            return IntConstants.GetFlag(63636);
        }

        public int ExecuteIntByType(string voucherNo, string voucherRevisedNo, string expireDate,
            string dataType)
        {
            string query = dataType == "PW" ? "select count(VOUCHERID) from acusistw3_mssql.PWDetailData where VOUCHERID=@theVoucherNo and VOUCHERREVISEDNO = @voucherRevisedNo and Before2017LicenseNoRXCNS = ACUSISTW3_MSSQL.clearAndencrpyt(@theLicenseNo)" :
                dataType == "SELLER" ? "select count(VOUCHERID) from acusistw3_mssql.SellerData where VOUCHERID=@theVoucherNo and VOUCHERREVISEDNO = @voucherRevisedNo and Before2015LicenseNoRXCNS = ACUSISTW3_MSSQL.clearAndencrpyt(@theLicenseNo)"
                           + " and if(Before2015LicenseExpirationDtRXPDT is not Null,ACUSISTW3_MSSQL.Decrypt(Before2015LicenseExpirationDtRXPDT),if(RecStatus = 0, '0', '99999999')) like '%' + @theExpireDate" : "";

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.AddWithValue("@theVoucherNo", voucherNo);
                    command.Parameters.AddWithValue("@voucherRevisedNo", voucherRevisedNo);
                    command.Parameters.AddWithValue("@theExpireDate", expireDate);
                    string scalarText = command.ExecuteScalar()?.ToString() ?? "";
                    int result = Convert.ToInt32(scalarText);
                    CloseConnection();
                    return result;
                }
                catch
                {
                    CloseConnection();
                    return IntConstants.GetFlag(63640);
                }
            }
            CloseConnection();
            return IntConstants.GetFlag(63644);
        }
        /// <summary>
        /// Finds the smallest v_no among rows that have no voucher id and a non-null v_dt, and
        /// whose v_dt and v_no joined as text equal the smallest such joined value. The comparison
        /// is textual, so with equal v_dt a v_no of 12 sorts before 7 because '1' &lt; '7'.
        /// </summary>
        public int ExecuteScalarQuery()
        {
            string query = 
                "select min(v_no) from ACUSISTW3_MSSQL.CAMERAIMAGEMSIRVNORIN where (VOUCHERID is null or VOUCHERID = '') and v_dt is not null and concat(v_dt,v_no) = (select min(concat(v_dt,v_no)) from ACUSISTW3_MSSQL.CAMERAIMAGEMSIRVNORIN where (VOUCHERID is null or VOUCHERID = ''))";

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    string scalarText = command.ExecuteScalar()?.ToString() ?? "";
                    int result = Convert.ToInt32(scalarText);
                    CloseConnection();
                    return result;
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.ToString());
                    CloseConnection();
                }
                catch (FormatException)
                {
                    CloseConnection();
                }
            }
            // Reached when the connection fails, after a SqlException and when no row matched,
            // so all cases return the same value.
            return IntConstants.GetFlag(63648);
        }
    }
}
