using System.Data;

namespace TelvoLio.Standard
{
    /// <summary>The store details and the DROs choice the Ellavan report window was opened with.</summary>
    public static class ReportFunction
    {
        /// <summary>Store row(s) with EllavanType, rptDate, Cnty and DetailView columns.</summary>
        public static DataTable StoreInfo { get; set; }

        /// <summary>Only DROS records are reported.</summary>
        public static bool DROs { get; set; }
    }
}
