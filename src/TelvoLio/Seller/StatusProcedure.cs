using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>
    /// The status rows the three grids of the 4473 seller window show: those whose status code is one of the given
    /// keys (personnel types or lookup names), by 4473 id.
    /// </summary>
    internal static class StatusProcedure
    {
        public static List<Status_Model> ReadIndexedByDatabase(DataAccess dataAccess, params int[] keys)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                return System.Linq.Enumerable.ToList(Dapper.SqlMapper.Query<Status_Model>(connection, "SELECT * FROM Status WHERE status IN @keys ORDER BY id", new { keys = keys }));
            }
        }
    }
}
