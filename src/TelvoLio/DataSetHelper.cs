using System.Data;

namespace TelvoLio
{
    /// <summary>Table helpers of the consignment window (written from its callers).</summary>
    public static class DataSetHelper
    {
        /// <summary>Releases a table.</summary>
        public static void DisposeOfDataTable(DataTable table)
        {
            table.Dispose();
        }
    }
}
