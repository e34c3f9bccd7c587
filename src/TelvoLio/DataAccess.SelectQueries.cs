/*
 * Runs SQL through connections from OpenConnection: a schema change, inserts through stored
 * procedures, counts, and general queries returned as DataTables. Each method opens its own
 * connection in a using block. Nothing is kept between calls, and each connection is disposed when
 * the method returns or throws. Several methods load a reader into a DataTable, mark rows whose
 * first column is null as deleted, and call AcceptChanges to drop them before returning.
 */
using Dapper;
using System;
using System.Data;
using System.Linq;


namespace TelvoLio
{
    #region Data Access
    public partial class DataAccess : IDisposable
    {
        public bool Add_TableColumns(string TableName, string ColumnName, string ColumnType)
        {
            bool result = false;
            // The SQL is built by joining text pieces, so the names and type go directly into it.
            // With TableName "T", ColumnName "C" and ColumnType "int", the query reads IF NOT
            // EXISTS (SELECT ... WHERE table_name = 'T' AND column_name = 'C') ALTER TABLE T ADD C
            // int, so the call does nothing when the column already exists.
            string[] query_array = new string[12] { "IF NOT EXISTS (", "SELECT column_name FROM INFORMATION_SCHEMA.COLUMNS", " WHERE table_name = '", TableName, "' AND column_name = '", ColumnName, "') ",
                                                    "ALTER TABLE ", TableName, " ADD ",
                                                    ColumnName, " " + ColumnType };
            string query = string.Join("", query_array);

            using (IDbConnection cnn = OpenConnection())
            {
                var table = cnn.Query<object>(query);
                // result becomes true once Query returns; a server error propagates as an
                // exception, so false is never returned.
                result = true;
            }
            return result;
        }
        public void Insert_BackupFile(string backup_file)
        {
            var p = new DynamicParameters();
            p.Add("@backup_file", backup_file);
            string query = "EXECUTE dbo.sp_insert_backup_file @backup_file";

            using (IDbConnection cnn = OpenConnection())
            {
                // The scalar result stays local, so callers get nothing back from the procedure.
                var table = cnn.ExecuteScalar(query, p);
            }
        }
        public DataTable GetStatusCounts()
        {
            string query = ("SELECT dbo.fn_get_last_record_count_from_user_device({0},{1},{2},{3},{4},{5},{6},{7},'DESC')");
            var query_array = new object[8] { -1,-1,-1,-1,-1,-1,-1,-1 };
            // string.Format fills all eight placeholders with -1, giving SELECT
            // dbo.fn_get_last_record_count_from_user_device(-1,-1,-1,-1,-1,-1,-1,-1,'DESC').
            query = string.Format(query, query_array);

            using (IDbConnection cnn = OpenConnection())
            {
                var v_ = new DataTable();
                v_.Load(cnn.ExecuteReader(query));
                // After Load the rows are unchanged, so Delete only marks a row as deleted and
                // leaves it in Rows. The count and indexes stay fixed through the loop, and each
                // row is read once. AcceptChanges afterwards removes the marked rows.
                for(int i = 0; i < v_.Rows.Count; i++)
                {
                    if(v_.Rows[i].IsNull(0))
                    {
                        v_.Rows[i].Delete();
                    }
                }
                v_.AcceptChanges();
                return v_;
            }
        }
        public int GetLostandStolenCount()
        {
            var p = new DynamicParameters();
            // The enum value is cast to int, so the function receives a number.
            p.Add("@scan_type", (int)FFLtype.type.lost_or_stolen);
            string query = ("SELECT dbo.fn_get_count_from_type(@scan_type)");

            using (IDbConnection cnn = OpenConnection())
            {
                // ExecuteScalar<int> converts the function's single returned value to int.
                return cnn.ExecuteScalar<int>(query, p);
            }
        }

        /// <summary>
        /// Runs the query text as given, with no parameters, and keeps every row, including those
        /// whose first column is null.
        /// </summary>
        public DataTable Select(string query)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                var table = new DataTable();
                table.Load(cnn.ExecuteReader(query));
                return table;
            }
        }
        /// <summary>
        /// All five parameters are always sent, with defaults of 0 or an empty string, so the query
        /// text may refer to any of them. With purgeEmpty false, rows with a null first column are
        /// kept.
        /// </summary>
        public DataTable Select(string query, int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "", string para_string_2 = "", string para_string_3 = "", bool purgeEmpty = true)
        {
            var p = new DynamicParameters();
            p.Add("@para_int_1", para_int_1);
            p.Add("@para_int_2", para_int_2);
            p.Add("@para_string_1", para_string_1);
            p.Add("@para_string_2", para_string_2);
            p.Add("@para_string_3", para_string_3);

            using (IDbConnection cnn = OpenConnection())
            {
                var table = new DataTable();
                table.Load(cnn.ExecuteReader(query, p));
                if (purgeEmpty)
                {
                    for (int i = 0; i < table.Rows.Count; i += 1)
                    {
                        if (table.Rows[i].IsNull(0))
                        {
                            table.Rows[i].Delete();
                        }
                    }
                    table.AcceptChanges();
                }
                return table;
            }
        }
        public DataTable Select(string query, bool para_bool)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                // The SET runs first on the same connection, so when para_bool is true the setting
                // is in force for the query that follows on that session.
                if (para_bool) { cnn.Execute("SET ARITHABORT ON;"); }
                var table = new DataTable();
                table.Load(cnn.ExecuteReader(query));
                for(int i = 0; i < table.Rows.Count; i += 1)
                {
                    if (table.Rows[i].IsNull(0))
                    {
                        table.Rows[i].Delete();
                    }
                }
                table.AcceptChanges();
                return table;
            }
        }

        /// <summary>
        /// module_type defaults to "telvolio" when the caller gives none.
        /// </summary>
        public DataTable GetModuleButtonsDT(int user_id, string module_type = "telvolio")
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@user_id", user_id);
            p.Add("@type", module_type);
            // The procedure receives the user id and the module type, which defaults to "telvolio"
            // when the caller gives none.
            string query = ("EXECUTE dbo.sp_modules_get_by_type_fn @user_id, @type");

            using (IDbConnection cnn = OpenConnection())
            {
                var table = new DataTable();
                table.Load(cnn.ExecuteReader(query, p));
                for (int i = 0; i < table.Rows.Count; i += 1)
                {
                    if (table.Rows[i].IsNull(0))
                    {
                        table.Rows[i].Delete();
                    }
                }
                table.AcceptChanges();
                return table;
            }
        }

        public void Insert_FirearmConsignment(int firearm_id, DateTime acquire_date, string acquire_name)
        {
            var p = new DynamicParameters();
            p.Add("@firearm_id", firearm_id);
            p.Add("@acquire_date", acquire_date);
            p.Add("@acquire_name", acquire_name);
            string query = ("EXECUTE dbo.sp_insert_firearm_consignment @firearm_id, @acquire_date, @acquire_name");

            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute(query, p);
            }
        }
        public void Insert_FirearmConsignment(int firearm_id, DateTime acquire_date, string acquire_name, DateTime disposition_date)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@firearm_id", firearm_id);
            p.Add("@acquire_date", acquire_date);
            p.Add("@acquire_name", acquire_name);
            p.Add("@disposition_date", disposition_date);
            // This overload differs from the one above only by passing @disposition_date as a
            // fourth argument; the three-argument version leaves it out of the call.
            string query = ("EXECUTE dbo.sp_insert_firearm_consignment @firearm_id, @acquire_date, @acquire_name, @disposition_date");

            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute(query, p);
            }
        }

    }

    #endregion
}
