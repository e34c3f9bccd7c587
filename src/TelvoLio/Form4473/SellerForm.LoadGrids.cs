/*
 * Fills two data grids on the seller form from database queries, computes whole-year ages and
 * resets buyer inputs. LoadGrids runs a query into itemTable and binds it to SummaryGrid, sets
 * four cells per row to a checked or unchecked value according to one cell's text, and then
 * locates the row matching recordId. It repeats the same steps for questionTable and ProductGrid
 * only when FeatureFlags.HasValue returns true. itemTable, questionTable and recordId are form
 * fields shared with the rest of the partial class, while currentAge is a standalone calculation.
 */
using DevComponents.DotNetBar;
using Helpers;
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Both grid passes run in the same order: query, bind, check the row count, refresh,
        /// rewrite cells, then find the recordId row. The cell writes rely on grid rows that exist
        /// only after binding.
        /// </summary>
        private void LoadGrids()
        {
            string itemQuery = StringResources.GetString(63507);

            // The result replaces itemTable, so the rows bound to SummaryGrid before this call are
            // dropped when the new table becomes the data source.
            itemTable = DataQuery.RunQuery(database, itemQuery, IntConstants.Get(27356), IntConstants.Get(27360), "", "", "", IntConstants.Get(27364) != 0);
            SummaryGrid.DataSource = itemTable;

            // Below the row-count threshold the grid stays bound, but none of the selection,
            // refresh or cell updates run.
            if (itemTable.Rows.Count >= IntConstants.Get(27368))
            {
                ControlEnabler.SetEnabled(GridSelectionReader.GetSelection(SummaryGrid), IntConstants.Get(27372) != 0);
                GridRefresher.RefreshGrid(SummaryGrid);
                try
                {
                    foreach (DataGridViewRow row in SummaryGrid.Rows)
                    {
                        // One cell's text decides the row's state. A match with the constant
                        // writes the checked value into four cells, and anything else writes the
                        // unchecked value into four cells, so every row ends in one of two states.
                        if (ValueEquality.AreEqual(ToStringConverter.ToText(row.Cells[IntConstants.Get(27376)]), IntConstants.Get(27380)))
                        {
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27384)]), CheckedValue.GetChecked());
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27388)]), CheckedValue.GetChecked());
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27392)]), CheckedValue.GetChecked());
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27396)]), CheckedValue.GetChecked());
                        }
                        else
                        {
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27400)]), UncheckedValue.GetUnchecked());
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27404)]), UncheckedValue.GetUnchecked());
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27408)]), UncheckedValue.GetUnchecked());
                            CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27412)]), UncheckedValue.GetUnchecked());
                        }
                    }

                    if (recordId > IntConstants.Get(27416))
                    {
                        // If no row's cell matches recordId, the search leaves this starting
                        // index, and that row gets the SetEnabled call instead.
                        int rowIndex = IntConstants.Get(27420);
                        foreach (DataGridViewRow row in SummaryGrid.Rows)
                        {
                            // The loop stops at the first match, so when ids repeat only the
                            // earliest row is used.
                            if (ValueEquality.AreEqual(ToStringConverter.ToText(row.Cells[IntConstants.Get(27424)]), recordId))
                            {
                                rowIndex = row.Index;
                                break;
                            }
                        }
                        ControlEnabler.SetEnabled(SummaryGrid.Rows[rowIndex], IntConstants.Get(27428) != 0);
                    }
                }
                catch
                {
                }
            }

            // The second grid is queried and bound only when this check passes. Otherwise
            // questionTable and ProductGrid keep whatever they held before.
            if (FeatureFlags.HasValue())
            {
                string questionQuery = StringResources.GetString(63971);

                questionTable = DataQuery.RunQuery(database, questionQuery, IntConstants.Get(27432), IntConstants.Get(27436), "", "", "", IntConstants.Get(27440) != 0);
                ProductGrid.DataSource = questionTable;

                // Mirrors the SummaryGrid pass, with its own constants for the threshold, the cell
                // columns and the recordId lookup.
                if (questionTable.Rows.Count >= IntConstants.Get(27444))
                {
                    ControlEnabler.SetEnabled(GridSelectionReader.GetSelection(ProductGrid), IntConstants.Get(27448) != 0);
                    GridRefresher.RefreshGrid(ProductGrid);
                    try
                    {
                        foreach (DataGridViewRow row in ProductGrid.Rows)
                        {
                            if (ValueEquality.AreEqual(ToStringConverter.ToText(row.Cells[IntConstants.Get(27452)]), IntConstants.Get(27456)))
                            {
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27460)]), CheckedValue.GetChecked());
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27464)]), CheckedValue.GetChecked());
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27468)]), CheckedValue.GetChecked());
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27472)]), CheckedValue.GetChecked());
                            }
                            else
                            {
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27476)]), UncheckedValue.GetUnchecked());
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27480)]), UncheckedValue.GetUnchecked());
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27484)]), UncheckedValue.GetUnchecked());
                                CellValueWriter.WriteCell(CellValueAccessor.GetCellValue(row.Cells[IntConstants.Get(27488)]), UncheckedValue.GetUnchecked());
                            }
                        }

                        if (recordId > IntConstants.Get(27492))
                        {
                            int rowIndex = IntConstants.Get(27496);
                            foreach (DataGridViewRow row in ProductGrid.Rows)
                            {
                                if (ValueEquality.AreEqual(ToStringConverter.ToText(row.Cells[IntConstants.Get(27500)]), recordId))
                                {
                                    rowIndex = row.Index;
                                    break;
                                }
                            }
                            ControlEnabler.SetEnabled(ProductGrid.Rows[rowIndex], IntConstants.Get(27504) != 0);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Returns the whole years between the two dates, counting a year only once its anniversary
        /// of birthDate has been reached.
        /// </summary>
        public static int currentAge(DateTime birthDate, DateTime laterDate)
        {
            int age = laterDate.Year - birthDate.Year;

            // Example: for someone born in June of year Y, evaluated on March 1 of year Y+24, age
            // starts at 24. The later date falls before the birthday moved 24 years ahead, so the
            // comparison converts to 1 and age becomes 23. A later date in the same year or an
            // earlier year gives 0. For a February 29 birthDate, AddYears lands on February 28 in
            // non-leap years, so the year counts from that day.
            if (age > 0)
                age -= Convert.ToInt32(laterDate.Date < birthDate.Date.AddYears(age));
            else
                age = 0;
            return age;
        }
        /// <summary>
        /// Clears the three buyer text boxes, then passes an empty string for a column, named by a
        /// string resource, in three rows of sellerTable.
        /// </summary>
        private void ClearInputs()
        {
            buyerAddressTextBox.Text = string.Empty;
            buyerLicenseTextBox.Text = string.Empty;
            buyerNameTextBox.Text = string.Empty;

            // sellerTable must already hold rows at these indices, or the row indexer throws. The
            // rows and columns are chosen by constants and resource strings.
            CellWriter.Add(sellerTable.Rows[IntConstants.Get(27516)], StringResources.GetString(12875), string.Empty);
            CellWriter.Add(sellerTable.Rows[IntConstants.Get(27520)], StringResources.GetString(12930), string.Empty);
            CellWriter.Add(sellerTable.Rows[IntConstants.Get(27524)], StringResources.GetString(12987), string.Empty);
        }
    }
}
