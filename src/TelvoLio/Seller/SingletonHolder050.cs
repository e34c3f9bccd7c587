using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    // Helper call of the 4473 seller window: removes a firearm from the 4473 (its TempFirearm row; an ineligible item is deleted).
    internal static class SingletonHolder050
    {
        public static void Invoke(DataAccess dataAccess, int firearmId)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                Dapper.SqlMapper.Execute(connection, "DELETE FROM TempFirearm WHERE ID = @id", new { id = firearmId });
            }
        }
    }
}
