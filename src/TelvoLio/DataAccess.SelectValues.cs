/*
 * Runs SQL through Dapper on the connection from the class's Connection member, and wraps each
 * call in a using block so that connection is disposed when the call ends. UpdateRow builds a
 * parameterised update statement from a DataRow, with one assignment per column, and keys it on a
 * named column. The Select and GetRecordCount helpers return a single scalar from a query the
 * caller supplies. Where they bind parameters, they use fixed names that the query text must refer
 * to. GetVendor maps one row to a model, and WS_Multidata_string returns a stored procedure's text
 * result.
 */
using Dapper;
using TelvoLio.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        /// <summary>
        /// Writes the row's columns back to the table named by row.Table.ToString(), skipping the
        /// key column named by where. The key's current value in the row selects which rows change,
        /// and the affected-row count is discarded.
        /// </summary>
        public void UpdateRow(DataRow row, string where)
        {
            var value = new DynamicParameters();
            StringBuilder sql = new StringBuilder();
            string append = String.Concat("update ", row.Table.ToString(), " set ");
            sql.Append(append.ToString());


            // The first column visited comes from Validation.BlobReader rather than zero, so
            // columns before that index are neither set nor bound.
            for (int i = Validation.BlobReader.ReadInt32(1196); i < row.Table.Columns.Count; i++)
            {
                // The key column is skipped here and added once after the loop, so it appears only
                // in the where clause.
                if (String.Equals(row.Table.Columns[i].ColumnName, @where))
                {
                    continue;
                }

                // Each clause but the one for the table's last column ends in a comma. The last
                // one ends in a space so the where clause can follow it directly.
                if (i != row.Table.Columns.Count - 1)
                {
                    StringBuilder stringBuilder = sql;
                    string[] str = new string[] { Validation.StringTable.ReadString(22069), row.Table.Columns[i].ColumnName, "=@", row.Table.Columns[i].ColumnName, "," };
                    stringBuilder.Append(String.Concat(str));

                    // The parameter name matches the column name written after "=@", so Dapper
                    // binds the row's value to that placeholder.
                    value.Add(row.Table.Columns[i].ColumnName,
                        row[row.Table.Columns[i].ColumnName]);
                }
                else
                {
                    StringBuilder stringBuilder1 = sql;
                    string[] strArrays = new string[] { Validation.StringTable.ReadString(22069), row.Table.Columns[i].ColumnName, "=@", row.Table.Columns[i].ColumnName, " " };
                    stringBuilder1.Append(String.Concat(strArrays));

                    value.Add(row.Table.Columns[i].ColumnName,
                        row[row.Table.Columns[i].ColumnName]);
                }

            }
            // If the key is the table's last column, the loop skips it and the previous clause
            // keeps its comma. For example, with visited columns Name, Price and Id keyed on Id,
            // the text ends "Price=@Price,", and this turns the comma into a space before "where
            // Id=@Id".
            if (sql[sql.Length - 1] == ',')
            {
                sql[sql.Length - 1] = ' ';
            }
            sql.Append(String.Concat("where ", @where, "=@", @where));


            // Columns[@where] looks the key column up by name; for an unknown name the indexer
            // returns null and reading ColumnName throws.
            value.Add(@where, row[row.Table.Columns[@where].ColumnName]);

            using (IDbConnection cnn = Connection)
            {
                var result = cnn.Execute(sql.ToString(), value);
            }
        }

        public int SelectAnInt(string query,
            int para_int_1 = 0,
            int para_int_2 = 0,
            string para_string_1 = "",
            string para_string_2 = "",
            string para_string_3 = 
            "")
        {
            DynamicParameters value = new DynamicParameters();
            value.Add("@para_int_1", para_int_1);
            value.Add("@para_int_2", para_int_2);
            value.Add("@para_string_1", para_string_1);
            value.Add("@para_string_2", para_string_2);
            value.Add("@para_string_3", para_string_3);

            using (IDbConnection cnn = Connection)
            {
                return cnn.ExecuteScalar<int>(query, value);
            }
        }

        /// <summary>
        /// A call that passes only the query resolves here, because C# prefers the overload that
        /// needs no default arguments.
        /// </summary>
        public string SelectAString(string query)
        {
            using (IDbConnection cnn = Connection)
            {
                return cnn.ExecuteScalar<String>(query);
            }
        }

        public string SelectAString(string query,
                int para_int_1 = 0,
                int para_int_2 = 0,
                string para_string_1 = "",
                string para_string_2 = "",
                string para_string_3 =
                "")
        {
            DynamicParameters value = new DynamicParameters();
            value.Add("@para_int_1", para_int_1);
            value.Add("@para_int_2", para_int_2);
            value.Add("@para_string_1", para_string_1);
            value.Add("@para_string_2", para_string_2);
            value.Add("@para_string_3", para_string_3);

            using (IDbConnection cnn = Connection)
            {
                return cnn.ExecuteScalar<String>(query, value);
            }
        }

        public Boolean SelectABoolean(string query)
        {
            using (IDbConnection cnn = Connection)
            {
                return cnn.ExecuteScalar<Boolean>(query);
            }
        }

        public Boolean SelectABoolean(string query, string name)
        {
            DynamicParameters value = new DynamicParameters();
            value.Add("@Name", name);

            using (IDbConnection cnn = Connection)
            {
                return cnn.ExecuteScalar<Boolean>(query, value);
            }
        }

        /// <summary>
        /// The connection is opened explicitly here, whereas the Select helpers leave opening and
        /// closing to Dapper.
        /// </summary>
        public int GetRecordCount(string query)
        {
            using (IDbConnection cnn = Connection)
            {
                cnn.Open();
                return cnn.ExecuteScalar<int>(query);
            }
        }

        public int GetRecordCount(string query, string para_string_1)
        {
            using (IDbConnection cnn = Connection)
            {
                cnn.Open();
                return cnn.Query<int>(query, new { para_string_1 = para_string_1 }).First();
            }
        }

        /// <summary>
        /// Any failure is turned into -1, whether it comes from opening the connection, running the
        /// query or an empty result, so callers check for -1 instead of catching an exception.
        /// </summary>
        public int GetRecordCount(string query, int para_int_1)
        {
            using (IDbConnection cnn = Connection)
            {
                try
                {
                    cnn.Open();
                    return cnn.Query<int>(query, new { para_int_1 = para_int_1 }).First();
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Runs a general lookup procedure with a function number, a lookup number and three text
        /// values, and returns its single text answer (empty when it answers nothing).
        /// </summary>
        public string WS_Multidata_string(string procedure, int functionId, int shareId, string value1, string value2, string value3)
        {
            // These names must match the procedure's parameters, because the call runs the
            // procedure by name and binds by parameter name.
            var parameters = new DynamicParameters();
            parameters.Add("@function_id", functionId);
            parameters.Add("@share_id", shareId);
            parameters.Add("@value1", value1);
            parameters.Add("@value2", value2);
            parameters.Add("@value3", value3);
            using (IDbConnection cnn = Connection)
            {
                return cnn.ExecuteScalar<string>(procedure, parameters, commandType: CommandType.StoredProcedure) ?? string.Empty;
            }
        }

        /// <summary>
        /// Reads the guns table by id and maps its columns onto Vendor_Model properties by name;
        /// First throws when no row has that id.
        /// </summary>
        public Vendor_Model GetVendor(int id)
        {
            using (IDbConnection cnn = Connection)
            {
                cnn.Open();
                return cnn.Query<Vendor_Model>(@"select * from guns where id=@id", new { id = id }).First();
            }
        }
    }
}
