using System.Data;

namespace TelvoLio.ManDispose
{
    public partial class ManufactureDispose
    {
        /// <summary>
        /// Readies the lists a save fills: the matched firearm rows start as a fresh table and the
        /// summary rows of an earlier save are dropped.
        /// </summary>
        private void PrepareDisposals()
        {
            matchedTable = new DataTable();
            dataTable.Rows.Clear();
        }
    }
}
