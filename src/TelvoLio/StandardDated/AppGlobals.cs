using System.Data;

namespace TelvoLio.StandardDated
{
    /// <summary>The choices the dated Ellavan report window was opened with, read again by its Load.</summary>
    public static class AppGlobals
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s): OwnerName, StoreID, State, NFA ...</summary>
        public static DataTable Table1App1 { get; set; }

        public static bool DROsOnly { get; set; }

        public static bool NFA { get; set; }
    }
}
