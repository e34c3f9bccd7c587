using System;

namespace Singletons
{
    /// <summary>
    /// The users table of the users data set. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder710
    {
        public static TelvoLio.UI.usersDataSet.usersDataTable Invoke(TelvoLio.UI.usersDataSet data) { return data.users; }
    }
}
