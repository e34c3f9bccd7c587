using System;

namespace Singletons
{
    /// <summary>
    /// Fills the store table; returns the rows read.
    /// </summary>
    internal static partial class InstanceHolder0012
    {
        public static int Invoke(TelvoLio.UI.storeInfoDataSetTableAdapters.storeinfoTableAdapter adapter, TelvoLio.UI.storeInfoDataSet.storeinfoDataTable table) { return adapter.Fill(table); }
    }
}
