using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The NFA note of one sequence of a transfer: the NFA model and serial number of that firearm of the 4473.</summary>
    internal static class Checker
    {
        public static string CheckForNFA(string transferId, int sequence)
        {
            using (var dataAccess = new DataAccess())
            using (var connection = new System.Data.SqlClient.SqlConnection(dataAccess.ConnectionString))
            {
                var firearm = System.Linq.Enumerable.FirstOrDefault(Dapper.SqlMapper.Query<TempFirearm_Model>(connection,
                    "SELECT * FROM TempFirearm WHERE current4473id = @transfer AND NFAKey = @sequence", new { transfer = Convert.ToInt32(transferId), sequence = sequence }));
                return firearm == null ? string.Empty : (firearm.NFA_Model + " " + firearm.NFA_SerialNumber).Trim();
            }
        }
    }
}
