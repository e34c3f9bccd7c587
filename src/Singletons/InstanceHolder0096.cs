using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the city data set.
    /// </summary>
    internal static partial class InstanceHolder0096
    {
        public static TelvoLio.UI.zipsCityDataSet.zipsCityDataTable Invoke(TelvoLio.UI.zipsCityDataSet data) { return data.zipsCity; }
    }
}
