using System.Data;

namespace TelvoLio
{
    /// <summary>Table helpers of the consignment window (written from its callers).</summary>
    public static class DataSetHelper
    {
        /// <summary>Empties a table and releases it.</summary>
        public static void DisposeOfDataTable(DataTable table)
        {
            table.Clear();
            table.Dispose();
        }
    }
}
