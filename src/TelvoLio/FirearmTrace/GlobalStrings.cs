using System.Data;

namespace TelvoLio.FirearmTrace
{
    /// <summary>
    /// The trace window's shared values: the store's information row, the connection its lookups
    /// use and the list of bound books it traces through.
    /// </summary>
    public static class GlobalStrings
    {
        public static DataTable StoreInfo { get; set; }

        /// <summary>The catalog the bound books are read from (as the bound-book reports open it).</summary>
        public static string ConnectionStringFromLogFile { get; set; } = "EllavanReports";

        /// <summary>The procedure listing the bound books (OldFilename, Date, Year(Date), Store).</summary>
        public static string Database_DBEllavansParent { get; set; } = "DBEllavansParent";

        /// <summary>True when the store information holds no more than one store.</summary>
        public static bool IsSingleStore
        {
            get { return StoreInfo == null || StoreInfo.Rows.Count <= 1; }
        }
    }
}
