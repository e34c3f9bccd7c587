using Dapper;
using System.Data;

namespace TelvoLio
{
    public partial class DataAccess
    {
        /// <summary>
        /// Like Select, but runs the named stored procedure with the same five values (@para_int_1, @para_int_2,
        /// @para_string_1..3) and the same purge of rows whose first column is empty.
        /// </summary>
        public DataTable LoadData(string procedure, int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "", string para_string_2 = "", string para_string_3 = "", bool purgeEmpty = true)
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
                table.Load(cnn.ExecuteReader(procedure, p, commandType: CommandType.StoredProcedure));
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
    }
}
