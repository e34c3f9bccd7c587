using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: a law enforcement officer record (CLEO) by its id (the Leos row of that Leo_Id); null when there is none, which the window tests.
    internal static class SingletonHolder1052
    {
        public static Leos_Model Invoke(DataAccess dataAccess, int id)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                return System.Linq.Enumerable.FirstOrDefault(Dapper.SqlMapper.Query<Leos_Model>(connection, "SELECT * FROM Leos WHERE Leo_Id = @id", new { id = id }));
            }
        }
    }
}
