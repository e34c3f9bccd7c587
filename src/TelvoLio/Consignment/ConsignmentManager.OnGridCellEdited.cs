/*
 * Reacts to an edit in one cell of a SuperGrid row by comparing the edited column index with
 * indices looked up in IntConstants, then adjusting other cells of that same row. Column names
 * come from StringResources, and thresholds and replacement values come from IntConstants, all
 * looked up by number on every call. Some branches reset a cell, add to the runningTotal field,
 * show an Alert and return early. Other branches overwrite one fee input when the other is edited,
 * or recompute the netColumn and feeColumn cells from the price.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Utility;
using Singletons;
using System;

namespace TelvoLio.Consignment
{
    public partial class ConsignmentManager : OfficeForm
    {
        private void OnGridCellEdited(object sender, GridEditEventArgs e)
        {
            // The column index alone picks the branch, and every read and write below goes through
            // cells of this same row, looked up by name.
            int column = e.GridCell.ColumnIndex;
            GridRow row = e.GridCell.GridRow;

            // These names must match the grid's column names for the Cells lookups below to reach
            // the intended cells.
            string requiredColumn = StringResources.GetString(262066);
            string priceColumn = StringResources.GetString(262565);
            string netColumn = StringResources.GetString(262202);
            string feeColumn = StringResources.GetString(262584);
            string feePercentColumn = StringResources.GetString(262530);
            string feeAmountColumn = StringResources.GetString(262497);

            if (column == IntConstants.GetFlag(61780))
            {
                // The test matches when the cell holds DBNull rather than a value. The handler
                // then resets priceColumn, adds a looked-up step to runningTotal, passes the new
                // total to the Alert, and returns so no later block runs.
                if (row.Cells[requiredColumn].Value.GetType() == typeof(DBNull))
                {
                    row.Cells[priceColumn].Value = IntConstants.GetDouble(61784);
                    runningTotal += IntConstants.GetFlag(61792);
                    new Alert(StringResources.GetString(262777), runningTotal, IntConstants.GetFlag(61796), IntConstants.GetFlag(61800), (eDesktopAlertColor)IntConstants.GetFlag(61804), (eAlertPosition)IntConstants.GetFlag(61808)).Show();
                    return;
                }
            }

            if (column == IntConstants.GetFlag(61812))
            {
                if ((double)row.Cells[priceColumn].Value == IntConstants.GetDouble(61816))
                {
                    row.Cells[netColumn].Value = IntConstants.GetDouble(61824);
                    row.Cells[feeColumn].Value = IntConstants.GetDouble(61832);
                    return;
                }
            }

            if (column == IntConstants.GetFlag(61840))
            {
                // A percent above the looked-up limit triggers a warning and is replaced with a
                // looked-up value. The early return skips any recomputation for this edit.
                if ((double)row.Cells[feePercentColumn].Value > IntConstants.GetDouble(61844))
                {
                    runningTotal += IntConstants.GetFlag(61852);
                    new Alert(StringResources.GetString(262870), runningTotal, IntConstants.GetFlag(61856), IntConstants.GetFlag(61860), (eDesktopAlertColor)IntConstants.GetFlag(61864), (eAlertPosition)IntConstants.GetFlag(61868)).Show();
                    row.Cells[feePercentColumn].Value = IntConstants.GetDouble(61872);
                    return;
                }
            }

            if (column == IntConstants.GetFlag(61880))
            {
                // This block and the next overwrite the other fee input whenever the edited one
                // differs from its looked-up value.
                if ((double)row.Cells[feeAmountColumn].Value != IntConstants.GetDouble(61884))
                {
                    row.Cells[feePercentColumn].Value = IntConstants.GetDouble(61892);
                }
            }

            if (column == IntConstants.GetFlag(61900))
            {
                if ((double)row.Cells[feePercentColumn].Value != IntConstants.GetDouble(61904))
                {
                    row.Cells[feeAmountColumn].Value = IntConstants.GetDouble(61912);
                }
            }

            if (column == IntConstants.GetFlag(61920))
            {
                // If both fee tests pass, the percent block runs second and its results replace
                // the amount-based ones.
                if ((double)row.Cells[feeAmountColumn].Value > IntConstants.GetDouble(61924) || (double)row.Cells[feePercentColumn].Value > IntConstants.GetDouble(61932))
                {
                    if ((double)row.Cells[feeAmountColumn].Value > IntConstants.GetDouble(61940))
                    {
                        // Example: price 200 and fee amount 15 give net 185 and fee 15.
                        row.Cells[netColumn].Value = (double)row.Cells[priceColumn].Value - (double)row.Cells[feeAmountColumn].Value;
                        row.Cells[feeColumn].Value = (double)row.Cells[feeAmountColumn].Value;
                    }

                    if ((double)row.Cells[feePercentColumn].Value > IntConstants.GetDouble(61948))
                    {
                        // With divisor D, price 200 and percent 5 give fee 1000/D and net 200 −
                        // 1000/D.
                        row.Cells[netColumn].Value = (double)row.Cells[priceColumn].Value - (double)row.Cells[priceColumn].Value * (double)row.Cells[feePercentColumn].Value / IntConstants.GetDouble(61956);
                        row.Cells[feeColumn].Value = (double)row.Cells[priceColumn].Value * (double)row.Cells[feePercentColumn].Value / IntConstants.GetDouble(61964);
                    }
                }
            }

            if (column == IntConstants.GetFlag(61972))
            {
                if ((double)row.Cells[priceColumn].Value > IntConstants.GetDouble(61976))
                {
                    // This branch uses only the fee amount and ignores the percent cell.
                    row.Cells[netColumn].Value = (double)row.Cells[priceColumn].Value - (double)row.Cells[feeAmountColumn].Value;
                    row.Cells[feeColumn].Value = (double)row.Cells[feeAmountColumn].Value;
                }
            }

            if (column == IntConstants.GetFlag(61984))
            {
                if ((double)row.Cells[priceColumn].Value > IntConstants.GetDouble(61988))
                {
                    // This is the percent formula from the combined branch, applied here without
                    // checking the fee amount.
                    row.Cells[netColumn].Value = (double)row.Cells[priceColumn].Value - (double)row.Cells[priceColumn].Value * (double)row.Cells[feePercentColumn].Value / IntConstants.GetDouble(61996);
                    row.Cells[feeColumn].Value = (double)row.Cells[priceColumn].Value * (double)row.Cells[feePercentColumn].Value / IntConstants.GetDouble(62004);
                }
            }
        }
    }
}
