using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the NFA information of a 4473 record (its NFA_Info row by the 4473's F4473_ID); an empty record when there is none, as the window reads its fields at once.
    internal static class Marker084
    {
        public static NFA_Info_Model Invoke(DataAccess dataAccess, int id)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                return System.Linq.Enumerable.FirstOrDefault(Dapper.SqlMapper.Query<NFA_Info_Model>(connection, "SELECT * FROM NFA_Info WHERE F4473_ID = @id", new { id = id })) ?? new NFA_Info_Model();
            }
        }
    }
}
