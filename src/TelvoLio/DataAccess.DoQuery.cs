using Dapper;
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Provides data access methods for querying and updating records in the 'AdminFFL' and 'FFLDataDownload' databases via SQL Server.
    /// </summary>
    public partial class DataAccess : IDisposable
    {
        #region Methods for DoQuery

        /// <summary>
        /// Runs a query against the 'AdminFFL' and 'FFLDataDownload' databases.
        /// </summary>
        /// <param name="query">The SQL statment to be queried against the databases.</param>
        /// <param name="para_bool">Whether the connection is switched to another database before the query is run.</param>
        /// <param name="para_int_1">First integer parameter to be passed with the query. Typically the local database record ID number.</param>
        /// <param name="para_int_2">Second integer parameter to be passed with the query. Typically for free text database fields as a DBNull</param>
        /// <param name="para_string_1">First string parameter to be passed with the query. Typically for free text database fields as a DBNull</param>
        /// <param name="para_string_2">Second string parameter to be passed with the query. Typically for free text database fields as a DBNull</param>
        public void DoQuery(string query, bool para_bool = false, int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "", string para_string_2 = "")
        {
            DynamicParameters _p = new DynamicParameters();

            _p.Add("@para_int_1", para_int_1); 
            _p.Add("@para_int_2", para_int_2);
            _p.Add("@para_string_1", para_string_1);
            _p.Add("@para_string_2", para_string_2);

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                if (para_bool)
                {
                    cnn.Open();
                    cnn.ChangeDatabase("query_database");
                }

                // Dapper opens a closed connection for this call and closes it afterwards; an
                // already open connection is left open until it is disposed. All
                // four parameters are always sent, so the query may use any or none of them. The
                // defaults 0 and an empty string are sent as real values; only a null string is
                // sent as NULL.
                int results = cnn.Execute(query, param: _p);
            }
        }

        /// <summary>
        /// Checks a passed zipcode from a line in the 'FFLDataDownload' database to determine validity of the zipcode.
        /// </summary>
        /// <param name="zipcode">The zipcode to be checked</param>
        public bool Check_Zip(string zipcode)
        {
            DynamicParameters _p = new DynamicParameters();
            _p.Add("@zipcode", zipcode);

            string sql = @"SELECT 
                        TOP 1 ID FROM [FFLDataDownload].[dbo].[ZIPCode]
                        WHERE zip_code = @zipcode";

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                try
                {
                    // Any failure, such as a connection or SQL error, is reported as an invalid
                    // ZIP code rather than thrown. ExecuteScalar returns null only when no row
                    // matches.
                    return cnn.ExecuteScalar(sql, param: _p) != null ? true : false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Checks a passed state from a line in the 'FFLDataDownload' database to determine whether any zipcode matches in said state.
        /// </summary>
        /// <param name="short_state">The state where the zipcode should be checked</param>
        public bool Check_State(string short_state)
        {
            DynamicParameters _p = new DynamicParameters();
            _p.Add("@short_state", short_state);

            string sql = @"SELECT
                              TOP 1 ID FROM [FFLDataDownload].[dbo].[ZIPCode]
                              WHERE state = @short_state";

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                // Unlike Check_Zip, errors here propagate to the caller.
                return cnn.ExecuteScalar(sql, param: _p) != null ? true : false;
            }
        }
        #endregion

        #region Methods for Queries

        /// <summary>
        /// Updates the temporary query record with the New Firearms License match, County and related values from a provided DataTable
        /// </summary>
        /// <param name="dataDT">The DataTable with the FFL values to be written.</param>
        /// <param name="tempID">The ID of the temporary query table per user.</param>
        public void UpdateNewFirearm(DataTable dataDT, int tempID)
        {
            DynamicParameters _p = new DynamicParameters();
            // Only the first row is read. An empty table throws, and a missing column throws.
            // DBNull values become empty strings, not NULL.
            _p.Add("@NFAValue", dataDT.Rows[0]["NFAValue"].ToString());
            _p.Add("@status", dataDT.Rows[0]["status"].ToString());
            _p.Add("@licensee_name", dataDT.Rows[0]["licensee_name"].ToString());
            _p.Add("@premise_address", dataDT.Rows[0]["premise_address"].ToString());
            // buisness_name and business_name are separate columns, and both must exist in the
            // DataTable.
            _p.Add("@buisness_name", dataDT.Rows[0]["buisness_name"].ToString());
            _p.Add("@business_name", dataDT.Rows[0]["business_name"].ToString());
            _p.Add("@business_address", dataDT.Rows[0]["business_address"].ToString());
            _p.Add("@county", dataDT.Rows[0]["county"].ToString());
            _p.Add("@expire_date", dataDT.Rows[0]["expire_date"].ToString());
            _p.Add("@id", tempID);

            string sql = @"UPDATE [AdminFFL].[dbo].[tbl_temp_local]
                        SET [NFALicenseMatch] = @NFAValue
                        ,[status] = @status
                        ,[licensee_name] = @licensee_name
                        ,[premise_address] = @premise_address
                        ,[buisness_name] = @buisness_name
                        ,[business_name] = @business_name
                        ,[business_address] = @business_address
                        ,[county] = @county
                        ,[expire_date] = @expire_date
                        WHERE [ID] = @id";

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                // An ID that matches no row updates nothing, and no error is raised.
                int rows = cnn.Execute(sql, param: _p);
            }
        }

        /// <summary>
        /// Updates the record in the 'FFLData' database with a Sole Proprietor notation.
        /// </summary>
        /// <param name="solePro">A Sole Proprietor comment to be added to that FFL.</param>
        /// <param name="storeID">Record ID of the FFL, same as seen in the active queries table</param>
        public void UpdateStoreInfo(string solePro, int storeID)
        {
            DynamicParameters _p = new DynamicParameters();
            _p.Add("@premiseSolePRO", solePro);
            _p.Add("@licensee_id", storeID);

            // The note replaces the whole premise_address value, and every row with this
            // licensee_id is changed.
            string sql = @"UPDATE [FFLDataDownload].[dbo].[fflistings]
                            SET [premise_address] = @premiseSolePRO 
                            WHERE [licensee_id] = @licensee_id";

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Execute(sql, param: _p);
            }
        }

        /// <summary>
        /// Updates the record in the 'FFLData' database with a manually entered phone number and email.
        /// </summary>
        /// <param name="phone">Adds a phone number manually.</param>
        /// <param name="email">Adds an email manually.</param>
        /// <param name="storeID">Record ID of the FFL, same as seen in the active queries table</param>
        public void UpdateStoreInfo(string phone, string email, int storeID)
        {
            DynamicParameters _p = new DynamicParameters();
            _p.Add("@phone", phone);
            _p.Add("@email", email);
            _p.Add("@licensee_id", storeID);

            // Both fields are always overwritten. A null argument stores NULL and clears the
            // existing value.
            string sql = @"UPDATE [FFLDataDownload].[dbo].[fflistings]
                            SET [phone] = @phone ,
	                            [email] = @email
                            WHERE [licensee_id] = @licensee_id";

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Execute(sql, param: _p);
            }
        }
        #endregion

        #region Methods for New Records

        /// <summary>
        /// Inserts a new record in the local databse.
        /// </summary>
        /// <param name="dr">A DataRow to be added into the active querie list with all the data required per column.</param>
        public void InsertDataRow(DataRow dr)
        {
            StringBuilder sqlStatement = new StringBuilder();
            StringBuilder sqlParams = new StringBuilder();

            bool added = false;

            DynamicParameters p = new DynamicParameters();
            string failedName = string.Empty;

            // Example: columns A = "x", B = "" and C = 5 give INSERT INTO
            // [AdminFFL].[dbo].[T]([A], [C]) VALUES (@A, @C).
            for (int i = 0; i < dr.Table.Columns.Count; i += 1)
            {
                failedName = dr.Table.Columns[i].ColumnName.ToString();

                // Columns whose value prints as empty (null, DBNull or "") are left out, so the
                // table's own defaults or NULL apply to them. If every column is empty, the column
                // list is empty and the INSERT fails.
                if (string.IsNullOrEmpty(dr[failedName].ToString()) is false)
                {
                    // The added flag puts a comma only between entries, never before the first
                    // one.
                    if (added == true)
                    {
                        sqlStatement.Append($", [{failedName}]");
                        sqlParams.Append($", @{failedName}");
                    }
                    else
                    {
                        sqlStatement.Append($"[{failedName}]");
                        sqlParams.Append($"@{failedName}");

                        added = true;
                    }

                    // The column name is used both as the bracketed column and as the parameter
                    // name, so it must match a table column and be a valid parameter name.
                    p.Add($"@{failedName}", dr[failedName]);
                }
            }

            // The target table is taken from the DataTable's name, so the DataTable must be named
            // after the table in AdminFFL.
            string sql = string.Format("INSERT INTO [AdminFFL].[dbo].[{0}]({1}) VALUES ({2})", dr.Table.ToString(), sqlStatement, sqlParams);

            using (IDbConnection cnn = new SqlConnection(ConnectionString))
            {
                int rows = cnn.Execute(sql, param: p);
            }
        }
        #endregion
    }
}
