using System.Data;

namespace DataAccess
{
    // Helper call: gives the assembly acquisition its header record (AcquireUC.AcquireDT).
    internal static class GridBinder
    {
        public static void Bind(TelvoLio.AssemblyAcquire.AcquireUC window, DataTable table) => window.AcquireDT = table;
    }
}
