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

        /// <summary>The user the window falls back to when nobody is signed in: not shipped.</summary>
        public static int DemoUserID
        {
            get { throw new NotSupportedException("Program.DemoUserID: the demo user is not shipped"); }
        }
    }
}
