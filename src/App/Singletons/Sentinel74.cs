using System;

namespace App.Singletons
{
    // Helper call: keeps the signed-in user's id (Global._user_id).
    internal static class Sentinel74
    {
        public static void Invoke(int userId) => TelvoLio.Global._user_id = userId;
    }
}
