using System;

namespace Singletons
{
    /// <summary>
    /// Fills the theft location table with the zips starting with a code (FillBy); returns the rows read.
    /// </summary>
    internal static partial class InstanceHolder943
    {
        public static int Invoke(TelvoLio.UI.theftLocationDataSetTableAdapters.zipsTableAdapterTL adapter, TelvoLio.UI.theftLocationDataSet.zipsDataTable table, string zipcode) { return adapter.FillBy(table, zipcode); }
    }
}
