using Dapper;
using System.Data;

namespace TelvoLio
{
    public partial class DataAccess
    {
        /// <summary>The first column of the query's first row, with the query's values given as an object's properties.</summary>
        public T GetFieldValue<T>(string query, object param)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.ExecuteScalar<T>(query, param);
            }
        }

        /// <summary>The first column of the query's first row; with para_bool ARITHABORT is set on first, as Select(query, para_bool) does.</summary>
        public T ExecuteScalar<T>(string query, bool para_bool)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                if (para_bool) { cnn.Execute("SET ARITHABORT ON;"); }
                return cnn.ExecuteScalar<T>(query);
            }
        }
    }
}
