using System;

namespace Singletons
{
    /// <summary>
    /// Fills the local authority table with the zips starting with a code (FillBy).
    /// </summary>
    internal static partial class SingletonHolder0054
    {
        public static int Invoke(TelvoLio.UI.localAuthorityDataSetTableAdapters.zipsTableAdapterLA adapter, TelvoLio.UI.localAuthorityDataSet.zipsDataTable table, string zipcode) { return adapter.FillBy(table, zipcode); }
    }
}
