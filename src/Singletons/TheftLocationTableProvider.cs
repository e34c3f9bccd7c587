using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the theft location data set. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class TheftLocationTableProvider
    {
        public static TelvoLio.UI.theftLocationDataSet.zipsDataTable Invoke(TelvoLio.UI.theftLocationDataSet data) { return data.zips; }
    }
}
