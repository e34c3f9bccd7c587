/*
 * Saves a return entry from this control, driven by the row selected in the detail grid. The
 * handler first checks the selected row's id and entered date against the database. If that check
 * is true it only shows an alert and stops. Otherwise it saves the form fields and, on success,
 * writes two more records, shows an alert, may export the row and store a page record, then clears
 * the inputs, refreshes open report forms and reloads the grid. The fields pendingTotal and
 * recordId carry state between clicks, and the helpers read cells from the current grid selection.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;


namespace TelvoLio.Dispositions
{
    public partial class GSReturn : UserControl
    {
        #region EventHandlers

        /// <summary>
        /// Has two exclusive outcomes: a true result from the first database check ends in an
        /// alert, and only a false result reaches the save call, whose true result unlocks every
        /// later step.
        /// </summary>
        private void HandleSaveClick(object sender, EventArgs e)
        {
            var gridRows = CellAccessor.Invoke(detailGrid);
            var rowIndex = SingletonHolder101.Invoke(SelfHolder049.Invoke(InstanceHolder0383.Invoke(detailGrid), ConstantResolver.ReadInt32(35400)));
            // The DataRow comes from the grid item's bound DataRowView and supplies both the id
            // used in the check and the dealer column used in the alert text.
            DataRow row = InstanceHolder0202.Invoke(InstanceHolder0983.Invoke(GridSelectionWrapper.Invoke(gridRows, rowIndex)) as DataRowView);

            var db = connection;

            var returnId = Convert.ToInt32(row[DefaultValues.GetString(2289)]);

            var date = dateInput.Value;

            // The date is passed by ref, so the converting call may change the local copy; that is
            // why it is read again from dateInput before the save.
            if (Holder117.InvokeStatic(SingletonHolder096.Invoke(db, returnId, InstanceHolder0563.InvokeStatic(ref date)), DefaultValues.GetString(17553)))
            {
                // pendingTotal is a field that keeps growing across clicks and is handed to each
                // alert, so its value depends on how many alerts came before.
                pendingTotal += ConstantResolver.ReadInt32(35404);

                string prefix = DefaultValues.GetString(70855);
                object dealerValue = row[DefaultValues.GetString(9479)];
                string dealer;
                // A null cell skips the converter; string.Concat treats the null dealer as empty,
                // so the message is just the prefix followed by the suffix.
                switch (dealerValue)
                {
                    case null: dealer = null;
                        break;
                    default: dealer = CellValueConverter.Invoke(dealerValue);
                        break;
                }
                AlertDisplay.Invoke(AlertFactory.InvokeStatic(string.Concat(prefix, dealer, DefaultValues.GetString(70898)), pendingTotal, ConstantResolver.ReadInt32(35408), ConstantResolver.ReadInt32(35412), (eDesktopAlertColor)ConstantResolver.ReadInt32(35416), (eAlertPosition)ConstantResolver.ReadInt32(35420)));
                return;
            }

            var saveDb = connection;

            date = dateInput.Value;

            // The direct (int) cast unboxes the cell value, so the cell must hold a boxed int or
            // an InvalidCastException is thrown before the save runs.
            if (SelfHolder103.Invoke(saveDb, InstanceHolder0563.InvokeStatic(ref date), referenceBox.Text, codeBox.Text, nameBox.Text, amountBox.Text, remarksBox.Text, statusBox.Text, (int)GetSelectedCellValue(ConstantResolver.ReadInt32(35424), ConstantResolver.ReadInt32(35428)), dispositionCode))
            {
                // An exception from this stock record is shown and the method returns, so the
                // transfer record, alert, reset and refresh do not run.
                try
                {
                    SingletonHolder023.Invoke(connection, DefaultValues.GetString(51732), Convert.ToInt32(GetSelectedCellValue(ConstantResolver.ReadInt32(35432), ConstantResolver.ReadInt32(35436))), "", ConstantResolver.ReadInt32(35440) != 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                // An exception from this transfer record is handled in the same way.
                try
                {
                    InstanceHolder1234.Invoke(connection, DefaultValues.GetString(87571), ConstantResolver.ReadInt32(35444) != 0, ConstantResolver.ReadInt32(35448), ConstantResolver.ReadInt32(35452), CellValueConverter.Invoke(GetSelectedCellValue(ConstantResolver.ReadInt32(35456), ConstantResolver.ReadInt32(35460))), referenceBox.Text, ConstantResolver.ReadInt32(35464));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                string message = string.Concat(DefaultValues.GetString(87755), CellValueConverter.Invoke(GetSelectedCellValue(ConstantResolver.ReadInt32(35468), ConstantResolver.ReadInt32(35472))), DefaultValues.GetString(87810), referenceBox.Text);
                pendingTotal += ConstantResolver.ReadInt32(35476);
                AlertDisplay.Invoke(AlertFactory.InvokeStatic(message, pendingTotal, ConstantResolver.ReadInt32(35480), ConstantResolver.ReadInt32(35484), (eDesktopAlertColor)ConstantResolver.ReadInt32(35488), (eAlertPosition)ConstantResolver.ReadInt32(35492)));

                // Export is optional and gets a freshly built return table alongside the selected
                // row.
                if (InstanceHolder1153.InvokeStatic())
                {
                    rowHandler.Export(row, CreateReturnTable());
                }

                if (InstanceHolder0153.InvokeStatic())
                {
                    if (InstanceHolder1002.InvokeStatic())
                    {
                        // When recordId equals the constant, SaveDisposition inserts a record
                        // first and stores the returned id, so PageSaver always receives a current
                        // id.
                        if (recordId == ConstantResolver.ReadInt32(35496)) SaveDisposition();

                        PageSaver.Invoke(connection, recordId, Convert.ToInt32(GetSelectedCellValue(ConstantResolver.ReadInt32(35500), ConstantResolver.ReadInt32(35504))), ConstantResolver.ReadInt32(35508));
                    }
                }

                // Reset must come after PageSaver, because it overwrites recordId.
                ResetInputs();
                RefreshOpenReports();
                LoadGridData();
                // The filter flag is set last, after the grid has been reloaded.
                isFiltered = ConstantResolver.ReadInt32(35512) != 0;
            }
        }

        /// <summary>
        /// Finds the grid item at the given position in the selection, then returns the value of
        /// the cell at columnIndex in that item's cells.
        /// </summary>
        private object GetSelectedCellValue(int selectionIndex, int columnIndex)
        {
            var gridRows = CellAccessor.Invoke(detailGrid);
            var rowIndex = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(detailGrid), selectionIndex));
            return CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(gridRows, rowIndex)), columnIndex));
        }

        private static void RefreshOpenReports()
        {
            // The exact type comparison skips forms that derive from Inquiry; the static call runs
            // once for each matching form, before that form is refreshed.
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(Inquire.Inquiry))
                {
                    SelfHolder002.InvokeStatic(AmberHarbor.InvokeStatic(), InstanceHolder011.InvokeStatic(), InstanceHolder0454.InvokeStatic());
                    ResourceToken26.Invoke(form as Inquire.Inquiry, ConstantResolver.ReadInt32(35516) != 0);
                }
            }

            // A second pass handles ReferenceReport forms in the same way, with its own static
            // call before each refresh.
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(VendorReport.ReferenceReport))
                {
                    InstanceHolder0973.InvokeStatic(InstanceHolder011.InvokeStatic(), InstanceHolder0454.InvokeStatic(), BirchTunnel.InvokeStatic());
                    InstanceHolder0663.Invoke(form as VendorReport.ReferenceReport, ConstantResolver.ReadInt32(35520) != 0);
                }
            }
        }

        private void SaveDisposition()
        {
            // The two text fields are passed through the same conversion, and the empty strings
            // fill the remaining parameters; the returned id replaces recordId.
            recordId = PageInserter.Invoke(connection, referenceBox.Text, string.Empty, string.Empty, codeBox.Text, SingletonHolder055.Invoke(amountBox.Text), string.Empty, SingletonHolder055.Invoke(remarksBox.Text), statusBox.Text);
        }

        private void ResetInputs()
        {
            amountBox.Text = string.Empty;
            remarksBox.Text = string.Empty;
            codeBox.Text = string.Empty;
            nameBox.Text = string.Empty;
            statusBox.Text = string.Empty;
            referenceBox.Text = string.Empty;
            // Along with clearing the text boxes, this sets the button states and puts recordId
            // back to its reset value, ready for the next entry.
            closeButton.Enabled = ConstantResolver.ReadInt32(35524) != 0;
            printButton.Enabled = ConstantResolver.ReadInt32(35528) != 0;
            recordId = ConstantResolver.ReadInt32(35532);
        }

        private void ClearDetailFields()
        {
            entryBox4.Text = string.Empty;
            entryBox3.Text = string.Empty;
            entryBox2.Text = string.Empty;
            entryBox1.Text = string.Empty;
            entryBox7.Text = string.Empty;
            entryBox6.Text = string.Empty;
            entryBox5.Text = string.Empty;
            entryBox8.Text = string.Empty;
            // Clears the eight detail boxes and sets the filter flag from its own constant.
            isFiltered = ConstantResolver.ReadInt32(35536) != 0;
        }

        /// <summary>
        /// Clears whichever text box raised the event, so several boxes can share this one handler.
        /// </summary>
        private void ClearSenderText(object sender, EventArgs e)
        {
            (sender as TextBoxBase).Text = string.Empty;
        }

        #endregion
    }
}

#pragma warning restore 1591
