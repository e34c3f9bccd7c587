using System.Data;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter
    {
        /// <summary>
        /// Prints the FFL to FFL packing slip of a transfer: its items, the header row of the receiving licensee and
        /// the customer, and the record's number, through the slip's writer (PdfTableExporter.ExportTables,
        /// which takes the same tables, number and flag).
        /// </summary>
        public void Print(DataTable items, DataTable header, int recordId, bool omitLastColumn)
        {
            using (PdfExport.PdfTableExporter slip = new PdfExport.PdfTableExporter())
            {
                slip.ExportTables(items, header, recordId, omitLastColumn);
            }
        }

        /// <summary>
        /// The Form 3 disposition window's packing slip (its header table has the columns of the FFL window's): the
        /// same slip without a record number; the text the window passes with it is not printed.
        /// </summary>
        public void BuildCoresUsers(DataTable items, DataTable header, string reference, bool omitLastColumn)
        {
            Print(items, header, 0, omitLastColumn);
        }
    }
}
