using System;

namespace Singletons
{
    /// <summary>
    /// The store table of the store data set.
    /// </summary>
    internal static partial class SingletonHolder1022
    {
        public static TelvoLio.UI.storeInfoDataSet.storeinfoDataTable Invoke(TelvoLio.UI.storeInfoDataSet data) { return data.storeinfo; }
    }
}
