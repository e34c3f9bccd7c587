/*
 * Implements an inventory check over a grid: a scanned value is matched against one grid column,
 * and the first matching row gets a timestamp and a flag cell and is passed with dbConnection to
 * SelfHolder055. A value with no match is appended to inventoryTable as a new row. Clicking a row
 * sets the same cells by hand, with a date chosen by the row's current state. Printing builds a
 * local report from a copy of inventoryTable. Each handler that edits rows calls
 * inventoryTable.AcceptChanges and returns focus to searchTextBox so the next scan lands there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.Reporting.WinForms;
using Singletons;

namespace TelvoLio.Reports
{
    public partial class InteractiveInventory : OfficeForm
    {
        /// <summary>
        /// Only the first matching row is updated, because the loop breaks on a hit. The start row
        /// and stride come from configured values. Returns the final found flag, which also decides
        /// whether a new row is added.
        /// </summary>
        private bool CheckItem(string scannedValue)
        {
            bool found = IntConstants.GetFlag(28004) != 0;
            GridPanel panel = resultGrid.PrimaryGrid;
            int firstRowIndex = panel.FirstOnScreenRowIndex;

            for (int row = IntConstants.GetFlag(28008); row < panel.Rows.Count; row += IntConstants.GetFlag(28040))
            {
                if (panel.GetCell(row, IntConstants.GetFlag(28012)).Value.ToString() == scannedValue)
                {
                    panel.GetCell(row, IntConstants.GetFlag(28016)).Value = DateTime.Now;

                    // The third argument to SelfHolder055 is a configured flag, not a value read
                    // from the row.
                    SelfHolder055.Invoke(dbConnection, Convert.ToString(panel.GetCell(row, IntConstants.GetFlag(28020)).Value), IntConstants.GetFlag(28024) != 0);

                    panel.GetCell(row, IntConstants.GetFlag(28028)).Value = IntConstants.GetFlag(28032) != 0;

                    searchTextBox.Text = String.Empty;
                    found = IntConstants.GetFlag(28036) != 0;

                    // Commits the pending row edits so the row state in inventoryTable becomes
                    // Unchanged.
                    inventoryTable.AcceptChanges();

                    break;
                }
            }

            if (!found)
            {
                // DataRowCollection.Add(object[]) maps values by position, so the configured
                // indexes must match inventoryTable's column order. The scanned value, a resource
                // text, empty strings and a boolean fill the row.
                object[] values = new object[IntConstants.GetFlag(28044)];
                values[IntConstants.GetFlag(28048)] = scannedValue;
                values[IntConstants.GetFlag(28052)] = StringResources.GetString(185507);
                values[IntConstants.GetFlag(28056)] = String.Empty;
                values[IntConstants.GetFlag(28060)] = String.Empty;
                values[IntConstants.GetFlag(28064)] = String.Empty;
                values[IntConstants.GetFlag(28068)] = String.Empty;
                values[IntConstants.GetFlag(28072)] = String.Empty;
                values[IntConstants.GetFlag(28076)] = IntConstants.GetFlag(28080) != 0;
                inventoryTable.Rows.Add(values);
                inventoryTable.AcceptChanges();
                searchTextBox.Text = String.Empty;
            }

            // Reactivates the row that was first on screen when the method began, not the matched
            // or added row.
            panel.SetActiveRow(panel.GetRowFromIndex(firstRowIndex));

            searchTextBox.Focus();

            return found;
        }

        /// <summary>
        /// Acts only when the selected-row count equals a configured value and the clicked row is
        /// not the configured excluded index. The focus call at the end runs in every case.
        /// </summary>
        private void ResultGrid_CellClick(object sender, GridCellClickEventArgs e)
        {
            int clickedRowIndex = e.GridCell.RowIndex;
            int selectedCount = resultGrid.GetSelectedRows().Count;
            GridPanel panel = resultGrid.PrimaryGrid;

            if (selectedCount == IntConstants.GetFlag(28084))
            {
                int rowIndex = e.GridCell.GridRow.Index;

                if (rowIndex != IntConstants.GetFlag(28088))
                {
                    // The row's text cell is compared with a resource string. On a match, the date
                    // is set to now shifted by a configured number of years. Otherwise it is set
                    // to the current time.
                    if (panel.GetCell(rowIndex, IntConstants.GetFlag(28092)).Value.ToString() == StringResources.GetString(44161))
                    {
                        panel.GetCell(rowIndex, IntConstants.GetFlag(28096)).Value = IntConstants.GetFlag(28100) != 0;

                        GridCell dateCell = panel.GetCell(rowIndex, IntConstants.GetFlag(28104));
                        DateTime now = DateTime.Now;
                        dateCell.Value = now.AddYears(IntConstants.GetFlag(28108));

                        SelfHolder055.Invoke(dbConnection, Convert.ToString(panel.GetCell(rowIndex, IntConstants.GetFlag(28112)).Value), IntConstants.GetFlag(28116) != 0);
                    }
                    else
                    {
                        panel.GetCell(rowIndex, IntConstants.GetFlag(28120)).Value = IntConstants.GetFlag(28124) != 0;
                        panel.GetCell(rowIndex, IntConstants.GetFlag(28128)).Value = DateTime.Now;

                        SelfHolder055.Invoke(dbConnection, Convert.ToString(panel.GetCell(rowIndex, IntConstants.GetFlag(28132)).Value), IntConstants.GetFlag(28136) != 0);
                    }

                    searchTextBox.Text = String.Empty;

                    inventoryTable.AcceptChanges();

                    panel.SetActiveRow(panel.GetRowFromIndex(clickedRowIndex));
                }
            }

            searchTextBox.Focus();
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // Copy duplicates schema and data, so removing a column below leaves the live
            // inventoryTable unchanged.
            DataTable table = inventoryTable.Copy();
            table.Columns.RemoveAt(IntConstants.GetFlag(28140));
            table.AcceptChanges();
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            List<ReportParameter> parameters = new List<ReportParameter>();
            // SelfHolder110 is invoked once per parameter, and each value is read by row index and
            // column name from its result.
            parameters.Add(new ReportParameter(StringResources.GetString(6320), SelfHolder110.Invoke().Rows[IntConstants.GetFlag(28144)][StringResources.GetString(8336)].ToString()));
            parameters.Add(new ReportParameter(StringResources.GetString(28071), SelfHolder110.Invoke().Rows[IntConstants.GetFlag(28148)][StringResources.GetString(11928)].ToString()));

            LocalReport report = new LocalReport();
            report.ReportEmbeddedResource = StringResources.GetString(185526);
            report.DataSources.Add(new ReportDataSource(StringResources.GetString(185611), dataSet.Tables[IntConstants.GetFlag(28152)]));

            // Parameters are set after the embedded report definition is assigned, since
            // LocalReport checks them against that definition.
            report.SetParameters(parameters);
            InstanceHolder144.Invoke(report);
        }

        private void ResultGrid_CellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            // Runs cd5d54f4e42d883543cb4d5a1001f41d4 on every cell value change.
            cd5d54f4e42d883543cb4d5a1001f41d4();
        }

        private void SizeSlider_ValueChanged(object sender, EventArgs e)
        {
            // The slider value is mirrored into sizeTextBox before
            // c0291bcc68eabb9530b3072e24edc33f2 runs.
            int size = sizeSlider.Value;
            sizeTextBox.Text = size.ToString();

            c0291bcc68eabb9530b3072e24edc33f2();
        }
    }
}
