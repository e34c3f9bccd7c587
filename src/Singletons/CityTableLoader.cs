using System;

namespace Singletons
{
    /// <summary>
    /// Fills the city table with the zips starting with a code (FillBy); returns the rows read.
    /// </summary>
    internal static partial class CityTableLoader
    {
        public static int Invoke(TelvoLio.UI.zipsCityDataSetTableAdapters.zipsCityTableAdapter adapter, TelvoLio.UI.zipsCityDataSet.zipsCityDataTable table, string zipcode) { return adapter.FillBy(table, zipcode); }
    }
}
