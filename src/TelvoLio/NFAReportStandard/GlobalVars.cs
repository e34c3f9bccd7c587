using System.Data;

namespace TelvoLio.NFAReportStandard
{
    /// <summary>
    /// What the NFA report window was opened with: a full FFL licence, the store information table
    /// and whether DROS is used. ReportNFAEllavan sets these in its constructor and reads them when
    /// it fills its report parameters.
    /// </summary>
    internal static class GlobalVars
    {
        public static bool ReelApp;
        public static DataTable companyinfotable;
        public static bool dros;
    }
}
