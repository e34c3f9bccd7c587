using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: records the id of the signed-in user for the whole program.
    internal static class SharedHolder03
    {
        public static int UserID { get => TelvoLio.Global._user_id; set => TelvoLio.Global._user_id = value; }

        public static void Invoke(int userId) => TelvoLio.Global._user_id = userId;
        public static void Call(int userId) => TelvoLio.Global._user_id = userId;
        public static void Run(int userId) => TelvoLio.Global._user_id = userId;
        public static void SetUserId(int userId) => TelvoLio.Global._user_id = userId;
    }
}
