using System;
using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// The signed-in user id; Run gives the workstation name written with audit entries.
    /// </summary>
    internal static class Holder056
    {
        public static int Get()
        {
            return Global._user_id;
        }

        public static int Invoke()
        {
            return Global._user_id;
        }

        public static int Call()
        {
            return Global._user_id;
        }

        public static string Run()
        {
            return Environment.MachineName;
        }
    }
}
