using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The signed-in user of the 4473 seller window.</summary>
    internal static class Program
    {
        /// <summary>The program's signed-in user (Global._user_id).</summary>
        public static int UserID
        {
            get { return Global._user_id; }
            set { Global._user_id = value; }
        }

        /// <summary>The user the window falls back to when nobody is signed in: the program's first user (the lowest id of users); 0 when there is none.</summary>
        public static int DemoUserID
        {
            get
            {
                using (DataAccess dataAccess = new DataAccess())
                using (System.Data.IDbConnection connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
                {
                    return Dapper.SqlMapper.ExecuteScalar<int>(connection, "SELECT ISNULL(MIN([id]), 0) FROM [dbo].[users]");
                }
            }
        }
    }
}
