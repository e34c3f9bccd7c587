using System;

namespace Singletons
{
    /// <summary>
    /// The users table of the users data set.
    /// </summary>
    internal static partial class InstanceHolder710
    {
        public static TelvoLio.UI.usersDataSet.usersDataTable Invoke(TelvoLio.UI.usersDataSet data) { return data.users; }
    }
}
