using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TelvoLio.QuickBooks
{
    /// <summary>Lookups of the QuickBooks controls: the distinct values of one column of a table, for a combo box's autocomplete list.</summary>
    public static class DataAccessQB
    {
        /// <summary>The distinct non-empty values of the column; none when the table cannot be read.</summary>
        public static string[] LookupAutoCompleteList(string tableName, string columnName)
        {
            List<string> values = new List<string>();
            using (DBConnect db = new DBConnect())
            using (SqlConnection connection = new SqlConnection(db.connectionString))
            using (SqlCommand command = new SqlCommand("SELECT DISTINCT [" + columnName.Replace("]", "]]") + "] FROM [" + tableName.Replace("]", "]]") + "]", connection))
            {
                try
                {
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string value = Convert.ToString(reader.GetValue(0));
                            if (value.Length > 0)
                                values.Add(value);
                        }
                    }
                }
                catch (SqlException)
                {
                }
            }
            return values.ToArray();
        }
    }
}
