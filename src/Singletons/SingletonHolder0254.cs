using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the dated creation book report.
    /// </summary>
    internal static class SingletonHolder0254
    {
        public static TelvoLio.CreationReports.DatedCreationBB Invoke(bool fullFFL, DataTable storeInfo, string showing)
        {
            return new TelvoLio.CreationReports.DatedCreationBB(fullFFL, storeInfo, showing);
        }
    }
}
