/*
 * Acts on three form events: the selected row of itemsGrid, the pending note text, and the choice
 * made in dropdownTwo. SaveRecord reads cells of the selected row and builds a record from one
 * cell. It passes that record with dbConnection to a database call, and when the call succeeds it
 * reloads the disposition grid for recordId and shows a desktop alert. Afterwards it syncs
 * saveButton and amountTextBox with the grid's row count. RefreshStatus sets the shared fields
 * hasMatch, pageCount and pendingNote. PopulateFields splits one combined column into parts that
 * fill the state and name fields.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Utility;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : UserControl
    {
        private void SaveRecord(object sender, EventArgs e)
        {
            int selectedIndex;
            string itemText;
            try
            {
                selectedIndex = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(itemsGrid), ConstantResolver.ReadInt32(42088)));
                var selectedRow = GridSelectionWrapper.Invoke(CellAccessor.Invoke(itemsGrid), selectedIndex);
                var selectedCells = ColumnReader.Invoke(selectedRow);
                itemText = CellValueConverter.Invoke(CellValueReader.Invoke(GridItemsReader.Invoke(selectedCells, ConstantResolver.ReadInt32(42092))));

                string keyText = CellValueConverter.Invoke(CellValueReader.Invoke(GridItemsReader.Invoke(selectedCells, ConstantResolver.ReadInt32(42096))));
                // A non-empty key cell leads to the database call, while an empty key skips it and
                // shows a different stored alert message.
                if (!EmptyChecker.Call(keyText))
                {
                    var recordInfo = DialogInfoFactory.Call(CellValueReader.Invoke(GridItemsReader.Invoke(selectedCells, ConstantResolver.ReadInt32(42100))));
                    // The BirchQuarry call, the reload for the current recordId and the alert all
                    // run only when this call returns true; on false nothing visible changes here.
                    if (InstanceHolder1372.Invoke(dbConnection, recordInfo))
                    {
                        BirchQuarry.Invoke(itemsGrid);
                        LoadDispositionGrid(recordId);
                        // alertCounter is raised by a resolved amount before every alert and is
                        // passed to AlertFactory with the message.
                        alertCounter += ConstantResolver.ReadInt32(42104);
                        // The alert text is the selected row's item text placed between two stored
                        // strings.
                        string message = TextJoiner.Call(DefaultValues.GetString(50858), itemText, DefaultValues.GetString(50887));
                        AlertDisplay.Invoke(AlertFactory.Call(message, alertCounter, ConstantResolver.ReadInt32(42108), ConstantResolver.ReadInt32(42112), (eDesktopAlertColor)ConstantResolver.ReadInt32(42116), (eAlertPosition)ConstantResolver.ReadInt32(42120)));
                    }
                }
                else
                {
                    // With no key the same BirchQuarry call on itemsGrid still runs, but the
                    // disposition grid is not reloaded.
                    BirchQuarry.Invoke(itemsGrid);
                    alertCounter += ConstantResolver.ReadInt32(42124);
                    AlertDisplay.Invoke(AlertFactory.Call(DefaultValues.GetString(50926), alertCounter, ConstantResolver.ReadInt32(42128), ConstantResolver.ReadInt32(42132), (eDesktopAlertColor)ConstantResolver.ReadInt32(42136), (eAlertPosition)ConstantResolver.ReadInt32(42140)));
                }
            }
            catch (Exception)
            {
            }

            // This line is reached even after an exception, because the catch above discards it.
            // The save button is enabled only while the grid's row count is above a resolved
            // threshold, and the amount box then shows that count.
            ControlEnabler.Invoke(saveButton, Holder024.Invoke(CellAccessor.Invoke(itemsGrid)) > ConstantResolver.ReadInt32(42144));
            TextBoxX countTextBox = amountTextBox;
            int rowCount = Holder024.Invoke(CellAccessor.Invoke(itemsGrid));
            // The count is copied to a local so it can be passed by reference to the text
            // conversion.
            TextSetter.Invoke(countTextBox, ByRefHelper.Call(ref rowCount));
        }

        /// <summary>
        /// Sets pageCount and pendingNote through one of three paths. ResourceToken16 supplies
        /// pageCount only when SelfHolder112 holds, a table row matches and InstanceHolder0754
        /// holds; every other case uses SelfHolder143. Each path stores the combined disposition
        /// text when DuneHarbor returns a non-empty number, or else just pageCount as text.
        /// </summary>
        private void RefreshStatus()
        {
            string nextNumber = string.Empty;
            if (SelfHolder112.Call())
            {
                // hasMatch starts from a resolved value. It is set once the loop finds a row whose
                // column value the database call accepts, and the loop stops at that first
                // matching row.
                hasMatch = ConstantResolver.ReadInt32(42148) != 0;
                int rowIndex = ConstantResolver.ReadInt32(42152);
                while (rowIndex < RowCounter.Invoke(TableRowsAccessor.Invoke(itemTable)))
                {
                    var row = RowIndexer.Invoke(TableRowsAccessor.Invoke(itemTable), rowIndex);
                    if (InstanceHolder1094.Invoke(dbConnection, CellValueConverter.Invoke(RowValueGetter.Invoke(row, DefaultValues.GetString(9425)))))
                    {
                        hasMatch = ConstantResolver.ReadInt32(42156) != 0;
                        break;
                    }
                    // The start index, the step and both flag values all come from resolved
                    // constants.
                    rowIndex += ConstantResolver.ReadInt32(42160);
                }

                // This branch needs both the match and a second condition; a match on its own
                // falls through to the SelfHolder143 path below.
                if (hasMatch && InstanceHolder0754.Call())
                {
                    pageCount = ResourceToken16.Invoke(dbConnection);
                    nextNumber = DuneHarbor.Invoke(dbConnection, DefaultValues.GetString(51093), string.Empty, ConstantResolver.ReadInt32(42164) != 0);
                    if (!EmptyChecker.Call(nextNumber))
                    {
                        pendingNote = BuildDispositionText(pageCount, nextNumber);
                        return;
                    }
                    // When the next number is empty, the note is only pageCount converted to text.
                    pendingNote = ByRefHelper.Call(ref pageCount);
                    return;
                }

                pageCount = SelfHolder143.Invoke(dbConnection);
                nextNumber = DuneHarbor.Invoke(dbConnection, DefaultValues.GetString(51143), string.Empty, ConstantResolver.ReadInt32(42168) != 0);
                if (!EmptyChecker.Call(nextNumber))
                {
                    pendingNote = BuildDispositionText(pageCount, nextNumber);
                    return;
                }
                pendingNote = ByRefHelper.Call(ref pageCount);
                return;
            }

            // When the first check fails the loop is skipped and hasMatch keeps its earlier value,
            // but this path gives the same result as the fallthrough above.
            pageCount = SelfHolder143.Invoke(dbConnection);
            nextNumber = DuneHarbor.Invoke(dbConnection, DefaultValues.GetString(51143), string.Empty, ConstantResolver.ReadInt32(42172) != 0);
            if (!EmptyChecker.Call(nextNumber))
            {
                pendingNote = BuildDispositionText(pageCount, nextNumber);
                return;
            }
            pendingNote = ByRefHelper.Call(ref pageCount);
        }

        /// <summary>
        /// Takes the row chosen in dropdownTwo and splits one of its columns on a single separator
        /// character. The resulting parts feed the birth state combo and three text boxes, and five
        /// more fields are copied straight from other columns.
        /// </summary>
        private void PopulateFields(object sender, EventArgs e)
        {
            try
            {
                var selectedRow = RowIndexer.Invoke(TableRowsAccessor.Invoke(dropdownTwo.ComboDataDT), InstanceHolder02.Invoke(dropdownTwo));
                string combinedText = CellValueConverter.Invoke(RowValueGetter.Invoke(selectedRow, DefaultValues.GetString(3030)));
                char[] separators = new char[ConstantResolver.ReadInt32(42176)];
                separators[ConstantResolver.ReadInt32(42180)] = (char)ConstantResolver.ReadInt32(42184);
                string[] parts = StringSplitter.Invoke(combinedText, separators);
                // The state combo is first set to a resolved index, so an earlier selection does
                // not remain when the text has too few parts for a state lookup.
                Sentinel141.Invoke(birthStateComboBox, ConstantResolver.ReadInt32(42188));
                if (parts.Length > ConstantResolver.ReadInt32(42192))
                {
                    int stateIndex = ResourceToken21.Invoke(birthStateComboBox, SelfHolder017.Invoke(parts[ConstantResolver.ReadInt32(42196)]));
                    Sentinel141.Invoke(birthStateComboBox, stateIndex);
                }

                string namePart = parts[ConstantResolver.ReadInt32(42200)];
                char[] nameSeparators = new char[ConstantResolver.ReadInt32(42204)];
                nameSeparators[ConstantResolver.ReadInt32(42208)] = (char)ConstantResolver.ReadInt32(42212);
                string[] nameParts = StringSplitter.Invoke(namePart, nameSeparators);
                // With exactly the expected number of parts, each of the three boxes gets its own
                // part. Otherwise the license box gets a stored default and the other two take
                // parts by resolved indexes. An index past the end throws, and the catch ends the
                // method with the later fields unset.
                if (nameParts.Length == ConstantResolver.ReadInt32(42216))
                {
                    TextSetter.Invoke(amountBox, nameParts[ConstantResolver.ReadInt32(42220)]);
                    TextSetter.Invoke(licenseNumberTextBox, nameParts[ConstantResolver.ReadInt32(42224)]);
                    TextSetter.Invoke(lastNameBox, nameParts[ConstantResolver.ReadInt32(42228)]);
                }
                else
                {
                    TextSetter.Invoke(amountBox, nameParts[ConstantResolver.ReadInt32(42232)]);
                    if (nameParts.Length != 0)
                    {
                        TextSetter.Invoke(licenseNumberTextBox, DefaultValues.GetString(101251));
                    }
                    TextSetter.Invoke(lastNameBox, nameParts[ConstantResolver.ReadInt32(42236)]);
                }

                // These five fields come straight from named columns of the same row, so they are
                // filled only when every step above completed.
                TextSetter.Invoke(firstNameTextBox, CellValueConverter.Invoke(RowValueGetter.Invoke(selectedRow, DefaultValues.GetString(1308))));
                TextSetter.Invoke(lastNameTextBox, CellValueConverter.Invoke(RowValueGetter.Invoke(selectedRow, DefaultValues.GetString(14541))));
                TextSetter.Invoke(cityBox, CellValueConverter.Invoke(RowValueGetter.Invoke(selectedRow, DefaultValues.GetString(1343))));
                TextSetter.Invoke(comboBoxCategory, CellValueConverter.Invoke(RowValueGetter.Invoke(selectedRow, DefaultValues.GetString(1323))));
                TextSetter.Invoke(comboBoxCategory2, CellValueConverter.Invoke(RowValueGetter.Invoke(selectedRow, DefaultValues.GetString(1332))));
            }
            catch
            {
            }
        }
    }
}
