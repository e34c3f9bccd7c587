using System;

namespace Singletons
{
    /// <summary>
    /// Fills the state table with the zips starting with a code (FillBy); returns the rows read.
    /// </summary>
    internal static partial class SingletonHolder0583
    {
        public static int Invoke(TelvoLio.UI.zipsStateDataSetTableAdapters.zipsTableAdapter adapter, TelvoLio.UI.zipsStateDataSet.zipsDataTable table, string zipcode) { return adapter.FillBy(table, zipcode); }
    }
}
