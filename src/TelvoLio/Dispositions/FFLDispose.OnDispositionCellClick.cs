/*
 * Handles a cell click in the dispositions grid. When a new record is being built and no alert is
 * pending, it copies the clicked row's cells into reportTable, commits and persists that change,
 * and resets the form. Otherwise it may raise a desktop alert. AddReportRow does the row copying,
 * and ReadCell supplies cell values both to it and to the page-save call.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using System.Data.SqlClient;
using System.Data;
using TelvoLio.Utility;
using AuthorizeNet;
using TelvoLio.NFA;
using Dapper;
using App.Payments.Receipts;
using RowCounter = App.Payments.Receipts.RowCounter;
using AlertFactory = global::App.Payments.Receipts.AlertFactory;
using TextSetter = global::App.Payments.Receipts.TextSetter;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : System.Windows.Forms.UserControl
    {
        private void OnDispositionCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing happens at all while the vendor box is empty, and that includes the alert
            // branches below.
            if (EmptyChecker.Call(ControlValueReader.Invoke(vendorComboBox)))
            {
                return;
            }

            if (isNewRecord && !alertShown)
            {
                // When currentId matches the resolved constant, the disposition is saved before
                // any row is copied.
                if (currentId == ConstantResolver.Resolve(25396))
                {
                    SaveDisposition();
                }
                try
                {
                    // The two modes differ only in the key range that lays out the copied row; see
                    // AddReportRow for how a range maps to slots and columns.
                    if (isExtendedMode)
                    {
                        AddReportRow(e, 25400, 25484);
                    }
                    else
                    {
                        AddReportRow(e, 25492, 25568);
                    }
                    // The commit comes before the grid refresh and the page save. Afterwards the
                    // description box shows the table's row count, which includes the row just
                    // added.
                    ChangeCommitter.Invoke(reportTable);
                    GridRefresher.Invoke(recordsGrid);
                    PageSaver.Invoke(dbConnection, currentId, DialogInfoFactory.Call(ReadCell(e, ConstantResolver.Resolve(25576))), ConstantResolver.Resolve(25580));
                    LoadDetailData();
                    ButtonEnabler.Invoke(addButton, ConstantResolver.Resolve(25584) != 0);
                    ButtonEnabler.Invoke(deleteButton, ConstantResolver.Resolve(25588) != 0);
                    ResetInputs();
                    TelvoLio.Controls.TextBoxBase target = descriptionBox;
                    int rowCount = RowCounter.Invoke(TableRowsAccessor.Invoke(reportTable));
                    TextSetter.Invoke(target, ByRefHelper.Call(ref rowCount));
                    ButtonEnabler.Invoke(vendorComboBox, ConstantResolver.Resolve(25592) != 0);
                }
                catch (System.Exception ex)
                {
                    // A click on the column header (row -1) has no row to add; it stays silent.
                    if (e.RowIndex >= 0)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                // Returning here keeps the alert branches below from also firing on the same
                // click.
                return;
            }

            if (alertShown)
            {
                string message = DefaultValues.GetString(68952);
                // alertCounter grows with each alert raised and is passed to AlertFactory along
                // with the message.
                alertCounter += ConstantResolver.Resolve(25596);
                AlertDisplay.Invoke(AlertFactory.Call(message, alertCounter, ConstantResolver.Resolve(25600), ConstantResolver.Resolve(25604), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.Resolve(25608), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.Resolve(25612)));
                return;
            }

            // An existing record whose code validator is not empty gets a different alert; any
            // other combination of states does nothing.
            if (!isNewRecord && !EmptyChecker.Call(ControlValueReader.Invoke(codeValidator)))
            {
                string message = DefaultValues.GetString(69172);
                alertCounter += ConstantResolver.Resolve(25616);
                AlertDisplay.Invoke(AlertFactory.Call(message, alertCounter, ConstantResolver.Resolve(25620), ConstantResolver.Resolve(25624), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.Resolve(25628), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.Resolve(25632)));
            }
        }

        /// <summary>
        /// Resolves layout keys spaced four apart. sizeKey gives the array length, and sizeKey+4
        /// and sizeKey+8 give the slot and grid column for the single value wrapped by
        /// DialogInfoFactory. Each later pair (key, key+4) gives a slot and column for a converted
        /// cell, stepping by 8. For 25400 to 25484 the loop visits 25412, 25420, …, 25484, which is
        /// ten pairs. Slots that no pair names stay null.
        /// </summary>
        private void AddReportRow(DataGridViewCellEventArgs e, int sizeKey, int lastIndexKey)
        {
            DataRowCollection rows = TableRowsAccessor.Invoke(reportTable);
            object[] values = new object[ConstantResolver.Resolve(sizeKey)];
            values[ConstantResolver.Resolve(sizeKey + 4)] = DialogInfoFactory.Call(ReadCell(e, ConstantResolver.Resolve(sizeKey + 8)));
            for (int key = sizeKey + 12; key <= lastIndexKey; key += 8)
            {
                values[ConstantResolver.Resolve(key)] = CellValueConverter.Invoke(ReadCell(e, ConstantResolver.Resolve(key + 4)));
            }
            DataRowFactory.Invoke(rows, values);
        }

        /// <summary>
        /// Picks a row of dispositionsGrid using the index taken from the event, then returns that
        /// row's value at the given column position.
        /// </summary>
        private object ReadCell(DataGridViewCellEventArgs e, int column)
        {
            var gridRows = CellAccessor.Invoke(dispositionsGrid);
            var row = GridSelectionWrapper.Invoke(gridRows, CellIndexAccessor.Invoke(e));
            return CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(row), column));
        }
    }
}
