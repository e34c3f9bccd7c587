/*
 * Decides how each incoming acquisition row is handled. A row is processed only if its type
 * description is one the data layer lists. Its inventory entry is looked up and added first if
 * absent, and the row may go through the NFA capture dialog. It is then either removed from the
 * acquisition on cancel or copied into acquireTable. RefreshGridRows separately tries to link each
 * grid row's item to acquireId. HasMatchingCode decides whether the capture dialog is needed by
 * scanning flag columns of the first category row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.Rendering;
using TelvoLio.NFA;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        /// <returns>true for success</returns>
        private bool ProcessAcquireRows()
        {
            // Starts true and is cleared only when the user cancels a capture; skipped rows and
            // non-editable runs leave it true.
            bool bAllSuccess = true;
            // Insertion index into acquireTable that advances only when a row is inserted, so the
            // first inserted row lands at 0 and the second at 1, keeping source order ahead of
            // rows already present.
            int nRow = 0;

            foreach (DataRow row in sourceTable.Rows)
            {
                // Rows whose type description the data layer does not list are skipped entirely
                // and change neither the result nor nRow.
                if (dataAccess.IsListedFirearmTypeDescription(row[Singletons.ColumnNames.Get(9355)].ToString()))
                {
                    bool bCancelled = false;

                    categoriesTable = dataAccess.Select(Singletons.ColumnNames.Get(19549),
                                                                    EmbeddedBlob.ReadInt32(21492), EmbeddedBlob.ReadInt32(21496),
                                                                    row[Singletons.ColumnNames.Get(2219)].ToString(),
                                                                    row[Singletons.ColumnNames.Get(19837)].ToString(),
                                                                    "", EmbeddedBlob.ReadInt32(21500) != 0);
                    if (categoriesTable.Rows.Count == 0)
                    {
                        // not in inventory yet - add it and look it up again
                        dataAccess.AddAcquisitionItem(row);
                        // This second lookup must return at least one row, since
                        // categoriesTable.Rows[0] is read below without a count check.
                        categoriesTable = dataAccess.Select(Singletons.ColumnNames.Get(19549),
                                                                        EmbeddedBlob.ReadInt32(21504), EmbeddedBlob.ReadInt32(21508),
                                                                        row[Singletons.ColumnNames.Get(2219)].ToString(),
                                                                        row[Singletons.ColumnNames.Get(19837)].ToString(),
                                                                        "", EmbeddedBlob.ReadInt32(21512) != 0);
                    }
                    categoriesTable.TableName = Singletons.ColumnNames.Get(19844);

                    // The capture dialog opens only when HasMatchingCode finds none of its flag
                    // conditions true for the first category row.
                    if (!HasMatchingCode(categoriesTable.Rows[0], row[Singletons.ColumnNames.Get(9355)].ToString()))
                    {
                        NFAFirearmData nfaData = new NFAFirearmData(categoriesTable, true, true, EmbeddedBlob.ReadInt32(21528) != 0);
                        try
                        {
                            DialogResult dr = NFACaptureForm.CaptureInfo(nfaData);
                            if (nfaData.Cancelled)
                            {
                                // The counter is a field, so it accumulates across calls and its
                                // running total appears in the alert text.
                                alertSequence += 1;

                                DesktopAlert.Show(String.Format("Firearms imported: {0}", alertSequence),
                                                  EmbeddedBlob.ReadInt32(21536), EmbeddedBlob.ReadInt32(21540),
                                                  eDesktopAlertColor.Blue,
                                                  eAlertPosition.BottomRight);
                                bCancelled = true;
                            }
                        }
                        finally
                        {
                            // Disposal sits in finally so the capture data is released even if the
                            // dialog throws.
                            if (nfaData != null) nfaData.Dispose();
                        }
                    }

                    if (bCancelled)
                    {
                        bAllSuccess = false;
                        // The id column must convert to Int32 here; the cancelled row is then
                        // removed from the acquisition identified by acquireId.
                        dataAccess.RemoveFromAcquisition(Convert.ToInt32(row[Singletons.ColumnNames.Get(2219)]), acquireId);
                    }
                    else if (isEditable)
                    {
                        // Inventory is read again after the capture step rather than reusing the
                        // earlier result, and its first row supplies three of the copied columns.
                        categoriesTable = dataAccess.Select(Singletons.ColumnNames.Get(19549),
                                                                        EmbeddedBlob.ReadInt32(21560), EmbeddedBlob.ReadInt32(21564),
                                                                        row[Singletons.ColumnNames.Get(2219)].ToString(),
                                                                        row[Singletons.ColumnNames.Get(19837)].ToString(),
                                                                        "", EmbeddedBlob.ReadInt32(21568) != 0);

                        // A blank row is inserted at nRow and then filled column by column from
                        // the source row and the category row.
                        acquireTable.Rows.InsertAt(acquireTable.NewRow(), nRow);
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(2219)] = Convert.ToInt32(row[Singletons.ColumnNames.Get(2219)]);
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(9355)] = row[Singletons.ColumnNames.Get(9355)].ToString();
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(17809)] = categoriesTable.Rows[0][Singletons.ColumnNames.Get(19995)].ToString();
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(9579)] = row[Singletons.ColumnNames.Get(9579)].ToString();
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(9507)] = row[Singletons.ColumnNames.Get(9507)].ToString();
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(17887)] = categoriesTable.Rows[0][Singletons.ColumnNames.Get(17887)].ToString();
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(17917)] = categoriesTable.Rows[0][Singletons.ColumnNames.Get(17917)].ToString();
                        acquireTable.Rows[nRow][Singletons.ColumnNames.Get(9409)] = row[Singletons.ColumnNames.Get(9409)].ToString();
                        // AcceptChanges marks the inserted row as unchanged, so it does not show
                        // up as an added row in the table's change tracking.
                        acquireTable.AcceptChanges();

                        nRow += 1;
                    }
                }
            }  // each incoming row

            return bAllSuccess;
        }  // ProcessAcquireRows

        /// <summary>
        /// Walks grid rows by index and asks the data layer to link the item in the
        /// ColumnNames.Get(9409) cell to acquireId. An exception on one row, including a null cell
        /// value, is swallowed and the loop moves on.
        /// </summary>
        private void RefreshGridRows()
        {
            int nRow = 0;
            while (nRow < firearmsGrid.RowCount)
            {
                try
                {
                    dataAccess.LinkItemToAcquisition(firearmsGrid.Rows[nRow].Cells[Singletons.ColumnNames.Get(9409)].Value.ToString(), acquireId);
                }
                catch
                {
                }
                nRow += 1;
            }
        }  // RefreshGridRows

        /// <summary>
        /// With k read from the blob, returns true if column k, k+2, k+3, k+4 or k+6 holds true.
        /// Column k+5 counts only when the type code for sTypeDescription also equals
        /// ColumnNames.Get(30254). All other columns, including k+1, are ignored.
        /// </summary>
        private bool HasMatchingCode(DataRow row, string sTypeDescription)
        {
            // Never reset once set, and the loop does not stop early, so every remaining checked
            // column is still converted after a match.
            bool bMatch = false;
            for (int nColumn = 0; nColumn < row.ItemArray.Length; nColumn++)
            {
                switch (nColumn - EmbeddedBlob.ReadInt32(21604))
                {
                    case 0:
                    case 2:
                    case 3:
                    case 4:
                    case 6:
                        // Convert.ToBoolean accepts only "True" or "False" text, ignoring case and
                        // surrounding whitespace; anything else, including the empty string from a
                        // DBNull cell, throws FormatException.
                        if (Convert.ToBoolean(row[nColumn].ToString()))
                            bMatch = true;
                        break;
                    case 5:
                        // Because && short-circuits, GetFirearmTypeCode is called only when this
                        // column is true.
                        if (Convert.ToBoolean(row[nColumn].ToString()) &&
                            dataAccess.GetFirearmTypeCode(sTypeDescription) == Singletons.ColumnNames.Get(30254))
                            bMatch = true;
                        break;
                }
            }

            return bMatch;
        }  // HasMatchingCode
    }  // AcquireUC
}  // TelvoLio.Acquire
