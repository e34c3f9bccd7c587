using System.Data;
using System.Data.SqlClient;

namespace TelvoLio.DBUpdate.Classes
{
    /// <summary>
    /// Runs the update list's queries on the program's database, with the numbered parameters
    /// (@ParaInt1, @ParaInt2, @ParaString1, @ParaString2, @ParaInt3) the queries use.
    /// </summary>
    internal sealed class QueryRunner
    {
        public DataTable GetTable(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2)
        {
            using (DBConnect db = new DBConnect())
            {
                return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2);
            }
        }

        public int Execute(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, int para_int_3)
        {
            using (DBConnect db = new DBConnect())
            using (SqlConnection connection = new SqlConnection(db.connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@ParaInt1", para_int_1);
                command.Parameters.AddWithValue("@ParaInt2", para_int_2);
                command.Parameters.AddWithValue("@ParaString1", para_string_1);
                command.Parameters.AddWithValue("@ParaString2", para_string_2);
                command.Parameters.AddWithValue("@ParaInt3", para_int_3);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
