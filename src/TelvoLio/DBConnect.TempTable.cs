using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// The small queries InsertTempFirearm (DBConnect.InsertNewFirearm) runs through a query object: whether tempTable has its
    /// toDelete column, a statement run on its own, and whether a table holds a row with an ID.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>A statement to run on its own connection; Execute gives its first value.</summary>
        public sealed class TextQuery
        {
            private readonly DBConnect db;
            private readonly string sql;

            public TextQuery(DBConnect db, string sql)
            {
                this.db = db;
                this.sql = sql;
            }

            public TextQuery Query(string text)
            {
                return new TextQuery(db, text);
            }

            public object Execute()
            {
                using (SqlConnection connection = new SqlConnection(SecretProvider.GetLocalSqlServerString()))
                {
                    connection.Open();
                    return new SqlCommand(sql, connection).ExecuteScalar();
                }
            }
        }

        private TextQuery QueryFactory()
        {
            return new TextQuery(this, string.Empty);
        }

        /// <summary>The number of toDelete columns tempTable has (0 or 1).</summary>
        private TextQuery CheckColumnExists()
        {
            return new TextQuery(this, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'tempTable' AND COLUMN_NAME = 'toDelete'");
        }

        /// <summary>True when the table holds a row with this ID.</summary>
        private bool IsIdInTable(int id, string table)
        {
            return Select("SELECT ID FROM [" + table.Replace("]", "]]") + "] WHERE ID = @para_int_1", id, 0, "", "", "", false).Rows.Count > 0;
        }
    }
}
