namespace Singletons
{
    /// <summary>
    /// A new yearly manufacturing report dialog for the store and user.
    /// </summary>
    internal static partial class InstanceHolder0263
    {
        public static TelvoLio.CreationReports.YearlyReportDialog Invoke(System.Data.DataTable storeInfo, System.Data.DataTable userInfo) { return new TelvoLio.CreationReports.YearlyReportDialog(storeInfo, userInfo); }
    }
}
