using System;
using DevComponents.DotNetBar.SuperGrid;
using DYMO.Label.Framework;

namespace TelvoLio.ManInventory
{
    public partial class ManInteractiveInventory
    {
        /// <summary>
        /// The label button (shown with the DYMO printer): each ticked row (first cell) fills the
        /// label's objects through FillLabelFromRow and is printed on the first label printer found.
        /// </summary>
        private void OnActionButton2Click(object sender, EventArgs e)
        {
            IPrinter printer = null;
            foreach (IPrinter p in Framework.GetPrinters())
            {
                printer = p;
                break;
            }
            if (label == null || printer == null)
                return;

            foreach (GridRow row in gridControl.PrimaryGrid.Rows)
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    FillLabelFromRow(row);
                    label.Print(printer);
                }
        }
    }
}
