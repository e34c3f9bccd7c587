using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the city data set. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0096
    {
        public static TelvoLio.UI.zipsCityDataSet.zipsCityDataTable Invoke(TelvoLio.UI.zipsCityDataSet data) { return data.zipsCity; }
    }
}
