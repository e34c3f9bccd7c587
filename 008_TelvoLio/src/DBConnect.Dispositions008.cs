using System;
using Dapper;

namespace TelvoLio
{
    /// <summary>
    /// Statements of the 008 disposition windows that take their values as named parameters (written from their
    /// callers: the Form 3 disposition's firearm records), and the user the FFL disposition window reads.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>The signed-in user's id (Global._user_id), as the FFL disposition window reads it.</summary>
        public static int CurrentUserID => Global._user_id;

        /// <summary>Runs a statement with the values' properties as its parameters; the rows it changed, -1 when it failed (errors are logged).</summary>
        internal int ExecuteWithValues(string sql, object values)
        {
            int rows = -1;
            if (TryOpen())
            {
                try
                {
                    rows = connection.Execute(sql, values);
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
            return rows;
        }

        /// <summary>The first column of the first row a query gives with the values' properties as its parameters; default when none or on error.</summary>
        internal T QueryValue<T>(string sql, object values)
        {
            T value = default(T);
            if (TryOpen())
            {
                try
                {
                    value = connection.ExecuteScalar<T>(sql, values);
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
            return value;
        }
    }
}
