/*
 * Fills the text of a label's objects from one grid row, keeps the export button's caption and
 * enabled state in step with the checked rows of two grids, and releases the form's components on
 * disposal. PrintRow works only when the label field is set, and writes into each object whose
 * name starts with a looked-up prefix. The two refresh handlers count checked rows for a cell
 * event in column 0 and share the same button logic. The two click handlers both call
 * CountMatchingRows.
 */
using DevComponents.DotNetBar;
using DYMO.Label.Framework;
using TelvoLio.Core;
using Singletons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Export
{
    public partial class DataDump : OfficeForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer; the base
            // class is told either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any exception below is caught and discarded, so the caller never hears of a failure, and
        /// objects already written before it keep their new text.
        /// </summary>
        private void PrintRow(DataGridViewRow dataRow)
        {
            try
            {
                // With no label loaded there is nothing to fill, so the row is ignored.
                if (label is null)
                {
                    return;
                }

                using (IEnumerator<string> iter = label.ObjectNames.GetEnumerator())
                {
                    while (iter.MoveNext())
                    {
                        string key = iter.Current;
                        if (!string.IsNullOrEmpty(key))
                        {
                            // IndexOf returning 0 means the object name begins with the looked-up
                            // prefix, so only those objects are filled and all other objects are
                            // left as they are.
                            if (key.IndexOf(StringTable.ReadInternedString(134294)) == 0)
                            {
                                // The flag picks which set of column indices is read from the row:
                                // one set of six here, and another set of five plus one split cell
                                // in the other branch.
                                if (includeSelectionOnly)
                                {
                                    ILabel label1 = label;
                                    string strName = key;
                                    // The eleven parts alternate six cell values with five
                                    // looked-up separator strings and are joined into one text. A
                                    // null cell value becomes an empty string through
                                    // Convert.ToString.
                                    string[] array = new string[11]
                                    {
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39844)].Value),
                                        StringTable.ReadInternedString(37403),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39856)].Value),
                                        StringTable.ReadInternedString(36997),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39868)].Value),
                                        StringTable.ReadInternedString(37403),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39880)].Value),
                                        StringTable.ReadInternedString(37000),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39892)].Value),
                                        StringTable.ReadInternedString(36997),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39904)].Value)
                                    };
                                    label1.SetObjectText(strName, string.Concat(array));
                                }
                                else
                                {
                                    // This cell is split on a single character, read from
                                    // resources as an integer and cast to char. Its parts are then
                                    // joined again with a separator string.
                                    string text = Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39908)].Value);
                                    char[] sChar = new char[1] { (char)ResourceReader.ReadInt32(39920) };
                                    string[] array2 = text.Split(sChar);
                                    // When the split gives neither two nor three parts, for
                                    // example a cell with no separator character, which gives one
                                    // part, the first part of the label text stays empty.
                                    string value = string.Empty;
                                    if (array2.Length == 3)
                                    {
                                        // Three parts, such as "x", "y" and "z", become x +
                                        // separator + y + separator + z.
                                        value = string.Concat(new string[5] { array2[0], StringTable.ReadInternedString(36997), array2[1], StringTable.ReadInternedString(36997), array2[2] });
                                    }

                                    if (array2.Length == 2)
                                    {
                                        value = string.Concat(array2[0], StringTable.ReadInternedString(36997), array2[1]);
                                    }

                                    ILabel label2 = label;
                                    string strName2 = key;
                                    string[] array3 = new string[11]
                                    {
                                        value,
                                        StringTable.ReadInternedString(37403),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(39992)].Value),
                                        StringTable.ReadInternedString(36997),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(40004)].Value),
                                        StringTable.ReadInternedString(37403),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(40016)].Value),
                                        StringTable.ReadInternedString(37000),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(40028)].Value),
                                        StringTable.ReadInternedString(36997),
                                        Convert.ToString(dataRow.Cells[ResourceReader.ReadInt32(40040)].Value)
                                    };
                                    label2.SetObjectText(strName2, string.Concat(array3));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only an event in column 0 triggers a count. For any other column, num stays 0, so the
        /// button falls through to its disabled caption.
        /// </summary>
        private void RefreshDetailsSelection(object sender, DataGridViewCellEventArgs e)
        {
            int num = 0;
            if (e.ColumnIndex == 0)
            {
                IEnumerator enumerator = ((IEnumerable)previewGrid.Rows).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // A row counts as checked when its cell converts to exactly 1.0 through
                    // WTStrings.StrDbl.
                    if (WTStrings.StrDbl(((DataGridViewRow)enumerator.Current).Cells[ResourceReader.ReadInt32(40052)].Value) == 1.0)
                    {
                        num += 1;
                    }
                }
            }

            if (num > 0)
            {
                // Inside this branch num is always positive, so the button is always enabled here.
                exportButton.Enabled = num > 0;
                // Exactly one row gets one suffix string and two or more rows get another. For
                // example, three checked rows give prefix + "3" + the second suffix.
                if (num == 1)
                {
                    exportButton.Text = StringTable.ReadInternedString(107010) + num.ToString() + StringTable.ReadInternedString(107027);
                }
                else
                {
                    exportButton.Text = StringTable.ReadInternedString(107010) + num.ToString() + StringTable.ReadInternedString(107046);
                }
            }
            else
            {
                // With no checked rows, or a non-zero column, the button shows a fixed caption and
                // is disabled.
                exportButton.Text = StringTable.ReadInternedString(107067);
                exportButton.Enabled = (num > 0);
            }
        }

        /// <summary>
        /// Same counting and button logic as RefreshDetailsSelection, but over dataGridView and a
        /// different column index.
        /// </summary>
        private void RefreshRowsSelection(object sender, DataGridViewCellEventArgs e)
        {
            int num = 0;
            if (e.ColumnIndex == 0)
            {
                IEnumerator enumerator = ((IEnumerable)dataGridView.Rows).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (WTStrings.StrDbl(((DataGridViewRow)enumerator.Current).Cells[ResourceReader.ReadInt32(40088)].Value) == 1.0)
                    {
                        num += 1;
                    }
                }
            }

            if (num > 0)
            {
                exportButton.Enabled = num > 0;
                if (num == 1)
                {
                    exportButton.Text = StringTable.ReadInternedString(107010) + num.ToString() + StringTable.ReadInternedString(107027);
                }
                else
                {
                    exportButton.Text = StringTable.ReadInternedString(107010) + num.ToString() + StringTable.ReadInternedString(107046);
                }
            }
            else
            {
                exportButton.Text = StringTable.ReadInternedString(107067);
                exportButton.Enabled = (num > 0);
            }
        }

        /// <summary>
        /// Clicks on either grid lead to the same CountMatchingRows call. The event arguments are
        /// not used.
        /// </summary>
        private void HandleDetailsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            CountMatchingRows();
        }

        private void HandleRowsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            CountMatchingRows();
        }
    }
}
