/*
 * Builds the control's resultTable for Data.tableHardwareSold with a fixed set of fields, then
 * gives it that table's sort order.
 */
using System;
using System.Windows.Forms;
using TelvoLio.NFA;
using GenericParsing;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : System.Windows.Forms.UserControl
    {
        private void LoadResults()
        {
            // getWebDbFlag() is compared with true, and its bool is passed along with the fifteen
            // column names.
            this.resultTable = Function.getEmptyDatatable(this.dataAccess, Data.tableHardwareSold, new string[] { "ExternalGUID", "Caliber", "Model", "Manufacturer", "Serial", "Type", "AcquireDate", "Notes", "Associate", "Customer", "CustomerGUID", "Price", "AcquireSource", "PurchaseOrderPdf", "Track" }, (this.dataAccess.getWebDbFlag() == true), true);
            // Runs after the table is built because it works on the new resultTable, and ref lets
            // the call replace the field.
            Function.setSortOrder(ref this.resultTable, Data.sortHardwareSold);
        }
    }
}
