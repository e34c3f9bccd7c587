using System;

namespace Singletons
{
    /// <summary>
    /// The zips table of the local authority data set.
    /// </summary>
    internal static partial class ValeHolder
    {
        public static TelvoLio.UI.localAuthorityDataSet.zipsDataTable Invoke(TelvoLio.UI.localAuthorityDataSet data) { return data.zips; }
    }
}
