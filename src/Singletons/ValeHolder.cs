using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the local authority data set. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class ValeHolder
    {
        public static TelvoLio.UI.localAuthorityDataSet.zipsDataTable Invoke(TelvoLio.UI.localAuthorityDataSet data) { return data.zips; }
    }
}
