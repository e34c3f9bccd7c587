/*
 * Checks each cell of firearmTable and styles the matching cell of importGrid, returning a flag
 * built from per-check constants. ImportRecords first rebuilds importTable with one transformed
 * key per firearm row, then loads three tables through dbConnection, then walks every cell and
 * runs each check whose condition or column index matches. importGrid must have the same row and
 * column layout as firearmTable, and columnLimits must have an entry per column. EscapeFilterValue
 * prepares values for the DataTable.Select filter strings.
 */
using System;
using System.Data;
using System.Linq;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.FirearmImport
{
    public partial class Import : OfficeForm
    {
        private bool ImportRecords(bool save)
        {
            // Reset before any check runs; the method returns whatever value the last triggered
            // check assigned, or this starting value if none fired.
            hasChanges = IntConstants.GetFlag(53732) != 0;
            if (save)
            {
                // The grid source replaces firearmTable, so checks see edited cells; a source that
                // is not a DataTable throws InvalidCastException.
                firearmTable = (DataTable)importGrid.DataSource;
            }
            // Cleared so keys from an earlier call don't inflate the duplicate count at the
            // importTable lookup further down.
            importTable.Clear();
            for (int i = IntConstants.GetFlag(53736); i < firearmTable.Rows.Count; i += IntConstants.GetFlag(53748))
            {
                DataRowCollection importRows = importTable.Rows;
                object[] rowValues = new object[IntConstants.GetFlag(53740)];
                // The key is passed through the same Holder067 call that the existingTable and
                // importTable lookups later use, so stored and searched values compare alike.
                rowValues[IntConstants.GetFlag(53744)] = Holder067.Invoke(firearmTable.Rows[i][StringResources.GetString(242291)].ToString());
                importRows.Add(rowValues);
            }
            DataTable lookupTableOne = SingletonHolder1403.Invoke(dbConnection);
            DataTable lookupTableTwo = SelfHolder019.Invoke(dbConnection);
            DataTable existingTable = TableHolder.Invoke(dbConnection);
            for (int row = IntConstants.GetFlag(53752); row < firearmTable.Rows.Count; row += IntConstants.GetFlag(53872))
            {
                for (int col = IntConstants.GetFlag(53756); col < firearmTable.Columns.Count; col += IntConstants.GetFlag(53868))
                {
                    // Columns are picked by name here, but by position in every later check.
                    if (checkedColumns.Contains(firearmTable.Columns[col].ColumnName))
                    {
                        if (SingletonHolder0036.Invoke(firearmTable.Rows[row][col].ToString()))
                        {
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, InstanceHolder732.Invoke());
                            hasChanges = IntConstants.GetFlag(53760) != 0;
                        }
                        else
                        {
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, InstanceHolder0422.Invoke());
                        }
                    }
                    // A limit of zero means the column has no length check; columnLimits shorter
                    // than the column count throws IndexOutOfRangeException.
                    if (columnLimits[col] != 0)
                    {
                        // Length is taken from ToString, so a DBNull cell counts as length 0; with
                        // a limit of 10, an 11-character value is styled.
                        if (firearmTable.Rows[row][col].ToString().Length > columnLimits[col])
                        {
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, Holder024.Invoke());
                            hasChanges = IntConstants.GetFlag(53764) != 0;
                        }
                    }
                    // Each positional check is independent, so one cell can receive several style
                    // calls in the order written.
                    if (col == IntConstants.GetFlag(53768))
                    {
                        if (!IsExpired(Holder067.Invoke(firearmTable.Rows[row][StringResources.GetString(242377)].ToString())))
                        {
                            hasChanges = IntConstants.GetFlag(53772) != 0;
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, SingletonHolder1423.Invoke());
                        }
                    }
                    if (col == IntConstants.GetFlag(53776))
                    {
                        if (!SingletonHolder0036.Invoke(firearmTable.Rows[row][col].ToString()))
                        {
                            if (!IsSupportedExtension(firearmTable.Rows[row][col].ToString()))
                            {
                                hasChanges = IntConstants.GetFlag(53780) != 0;
                                SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, ColorHolder.Invoke());
                            }
                        }
                        else
                        {
                            // Any failure while building the key, such as a Split result with
                            // fewer pieces than the chosen index or a value too short for
                            // Substring, is swallowed and the cell keeps its style.
                            try
                            {
                                string firstValue = firearmTable.Rows[row][IntConstants.GetFlag(53784)].ToString();
                                char[] firstSeparators = new char[IntConstants.GetFlag(53788)];
                                firstSeparators[IntConstants.GetFlag(53792)] = (char)IntConstants.GetFlag(53796);
                                // Split returns the whole string as the only piece when the
                                // separator is absent, so only index 0 survives that case.
                                string firstPart = firstValue.Split(firstSeparators)[IntConstants.GetFlag(53800)];
                                string secondValue = firearmTable.Rows[row][IntConstants.GetFlag(53804)].ToString();
                                char[] secondSeparators = new char[IntConstants.GetFlag(53808)];
                                secondSeparators[IntConstants.GetFlag(53812)] = (char)IntConstants.GetFlag(53816);
                                // The key joins one piece from each of two split columns with a
                                // fixed-length slice of a third column.
                                string filterValue = string.Concat(firstPart, secondValue.Split(secondSeparators)[IntConstants.GetFlag(53820)], firearmTable.Rows[row][IntConstants.GetFlag(53824)].ToString().Substring(IntConstants.GetFlag(53828), IntConstants.GetFlag(53832)));
                                // EscapeFilterValue keeps the key inside the quoted filter
                                // literal; a match in errorTable styles the cell.
                                if (errorTable.Select(string.Concat(StringResources.GetString(246243), EscapeFilterValue(filterValue), StringResources.GetString(36863))).Length != 0)
                                {
                                    SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, ColorHolder.Invoke());
                                    hasChanges = IntConstants.GetFlag(53780) != 0;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (col == IntConstants.GetFlag(53836))
                    {
                        // A match in existingTable means the key is already stored in the database
                        // table loaded above.
                        if (existingTable.Select(string.Concat(StringResources.GetString(246274), EscapeFilterValue(Holder067.Invoke(firearmTable.Rows[row][StringResources.GetString(242291)].ToString())), StringResources.GetString(36863))).Length != 0)
                        {
                            hasChanges = IntConstants.GetFlag(53840) != 0;
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, InstanceHolder0110.Invoke());
                        }
                        // importTable holds one key per firearm row, so a count above the
                        // threshold means the key repeats within this import.
                        if (importTable.Select(string.Concat(StringResources.GetString(246305), EscapeFilterValue(Holder067.Invoke(firearmTable.Rows[row][StringResources.GetString(242291)].ToString())), StringResources.GetString(36863))).Length > IntConstants.GetFlag(53844))
                        {
                            hasChanges = IntConstants.GetFlag(53848) != 0;
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, InstanceHolder0110.Invoke());
                        }
                    }
                    if (col == IntConstants.GetFlag(53852))
                    {
                        // Zero matches, not a match, triggers the style: the value must appear in
                        // lookupTableTwo.
                        if (lookupTableTwo.Select(string.Concat(StringResources.GetString(246318), EscapeFilterValue(Holder067.Invoke(firearmTable.Rows[row][StringResources.GetString(242318)].ToString())), StringResources.GetString(36863))).Length == 0)
                        {
                            hasChanges = IntConstants.GetFlag(53856) != 0;
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, InstanceHolder074.Invoke());
                        }
                    }
                    if (col == IntConstants.GetFlag(53860))
                    {
                        // Same rule against lookupTableOne, using a different source column.
                        if (lookupTableOne.Select(string.Concat(StringResources.GetString(246349), EscapeFilterValue(Holder067.Invoke(firearmTable.Rows[row][StringResources.GetString(242583)].ToString())), StringResources.GetString(36863))).Length == 0)
                        {
                            hasChanges = IntConstants.GetFlag(53864) != 0;
                            SingletonHolder0353.Invoke(importGrid.Rows[row].Cells[col].Style, SingletonHolder0205.Invoke());
                        }
                    }
                }
            }
            return hasChanges;
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes lets a value sit inside a quoted Select literal: O'Brien
            // becomes O''Brien; null stays null, which string.Concat treats as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
