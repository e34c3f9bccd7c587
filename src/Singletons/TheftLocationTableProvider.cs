using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the theft location data set.
    /// </summary>
    internal static partial class TheftLocationTableProvider
    {
        public static TelvoLio.UI.theftLocationDataSet.zipsDataTable Invoke(TelvoLio.UI.theftLocationDataSet data) { return data.zips; }
    }
}
