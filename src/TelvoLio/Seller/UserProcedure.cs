using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>A user record by its id.</summary>
    internal static class UserProcedure
    {
        public static User_Model UserByID(DataAccess dataAccess, int id)
        {
            return dataAccess.GetUserByID(id);
        }
    }
}
