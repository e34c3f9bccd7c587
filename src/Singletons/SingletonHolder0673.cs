using System;

namespace Singletons
{
    /// <summary>
    /// Fills the users table; returns the rows read.
    /// </summary>
    internal static partial class SingletonHolder0673
    {
        public static int Invoke(TelvoLio.UI.usersDataSetTableAdapters.usersTableAdapter adapter, TelvoLio.UI.usersDataSet.usersDataTable table) { return adapter.Fill(table); }
    }
}
