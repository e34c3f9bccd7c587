using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Options of the signed-in user (user settings).</summary>
    internal static class UserManager
    {
        /// <summary>True when the user's numeric option is not 0; the default is used when the option is not stored.</summary>
        public static bool GetOption(string name, int defaultValue)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                return Convert.ToInt32(dataAccess.GetUserSetting(Global._user_id, name, defaultValue.ToString())) != 0;
            }
        }
    }
}
