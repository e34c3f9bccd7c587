using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the state data set.
    /// </summary>
    internal static partial class SingletonHolder1253
    {
        public static TelvoLio.UI.zipsStateDataSet.zipsDataTable Invoke(TelvoLio.UI.zipsStateDataSet data) { return data.zips; }
    }
}
