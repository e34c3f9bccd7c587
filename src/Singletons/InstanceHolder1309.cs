using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the creation book report.
    /// </summary>
    internal static class InstanceHolder1309
    {
        public static TelvoLio.CreationReports.CreationBB Invoke(bool fullFFL, DataTable storeInfo, string showing)
        {
            return new TelvoLio.CreationReports.CreationBB(fullFFL, storeInfo, showing);
        }
    }
}
