using System;

namespace TelvoLio.EllavanReports.Classes
{
    /// <summary>SQL text of the firearm trace reports, by scope: kept in a table that is not shipped.</summary>
    public static class DBFactory
    {
        public enum EBaseSQLScope
        {
            IndFirearm
        }

        public static string GetReportPreBoundBaseSQL(EBaseSQLScope scope) { return Hidden("ReportPreBoundBaseSQL." + scope); }

        public static string GetReportA3TransferRxSQL(EBaseSQLScope scope) { return Hidden("ReportA3TransferRxSQL." + scope); }

        public static string GetReportA3TransferTrustRxSQL(EBaseSQLScope scope) { return Hidden("ReportA3TransferTrustRxSQL." + scope); }

        public static string GetReportA3ServiseRecordSQL(EBaseSQLScope scope) { return Hidden("ReportA3ServiseRecordSQL." + scope); }

        public static string GetReportTransferTrustSQL(EBaseSQLScope scope) { return Hidden("ReportTransferTrustSQL." + scope); }

        private static string Hidden(string name)
        {
            throw new NotSupportedException("hidden table DBFactory is not shipped (index " + name + ")");
        }
    }
}
