using System;
using System.Data.SqlClient;

namespace TelvoLio
{
    public partial class DBConnect
    {
        /// <summary>
        /// Runs a batch of SQL; true when it ran without error (errors are logged).
        /// </summary>
        public bool Execute(string sql)
        {
            bool done = false;
            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.ExecuteNonQuery();
                    done = true;
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return done;
        }
    }
}
