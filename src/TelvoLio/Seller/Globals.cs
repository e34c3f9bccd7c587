using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Reads a 4473 record.</summary>
    internal static class Globals
    {
        public static F4473 RetrieveFormF4473(DataAccess dataAccess, int id)
        {
            using (System.Data.IDbConnection connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                return Dapper.SqlMapper.Query<F4473>(connection, "SELECT * from [dbo].[F4473] WHERE id=@id", new { id = id }).First();
            }
        }
    }
}
