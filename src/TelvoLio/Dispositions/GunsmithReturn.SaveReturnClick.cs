/*
 * Saves a return for the gunsmith row shown in GunsmithGrid and keeps the form's fields, combo and
 * grid in step with that work. SaveReturnClick first runs a check on the row's serial number and
 * return date and stops with an alert when it returns true. Otherwise it writes the return from
 * the text boxes, runs two follow-up calls, shows a success alert, may export history and save a
 * page record, then resets the form. The other handlers clear the fields or reload them from the
 * combo's selected row. They share pageLimit, alertCount, the text boxes and the grid's DataTable
 * source.
 */
using TelvoLio.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Utility;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class GunsmithReturn : UserControl
    {
        private void SaveReturnClick(object sender, EventArgs e)
        {
            // The row comes from a resolved fixed grid index, while later steps read the row of a
            // selected cell. DataBoundItem must be a DataRowView, or the as-cast gives null and
            // .Row throws.
            DataRow row = (GunsmithGrid.Rows[ConstantResolver.ReadInt32(39104)].DataBoundItem as DataRowView).Row;
            var conn = database;
            // Convert.ToInt32 throws on a DBNull or non-numeric value in this column, which ends
            // the handler before anything is saved.
            var gunSN = Convert.ToInt32(row[DefaultValues.GetString(2289)]);
            var ReturnDate = dateInput.Value;
            if (Holder117.Invoke(SingletonHolder096.Invoke(conn, gunSN, InstanceHolder0563.Invoke(ref ReturnDate)), DefaultValues.GetString(17553)))
            {
                // alertCount goes up before each alert and is passed to AlertFactory, so each
                // alert gets a new count.
                alertCount += ConstantResolver.ReadInt32(39108);
                var prefix = DefaultValues.GetString(70855);
                // The null-conditional only catches a null reference, and string.Concat treats a
                // null here as an empty string.
                var otherid = row[DefaultValues.GetString(9479)]?.ToString();
                AlertDisplay.Invoke(AlertFactory.Invoke(string.Concat(prefix, otherid, DefaultValues.GetString(70898)), alertCount, ConstantResolver.ReadInt32(39112), ConstantResolver.ReadInt32(39116), (eDesktopAlertColor)ConstantResolver.ReadInt32(39120), (eAlertPosition)ConstantResolver.ReadInt32(39124)));
                return;
            }

            var conn2 = database;
            // ReturnDate went to InstanceHolder0563 by ref, which may change it, so the control's
            // value is read again before the second call.
            ReturnDate = dateInput.Value;
            // The (int) cast unboxes the cell value, so it must hold a boxed Int32 or an
            // InvalidCastException is thrown. The method does nothing more when SelfHolder103
            // returns false.
            if (SelfHolder103.Invoke(conn2, InstanceHolder0563.Invoke(ref ReturnDate), firstTextBox.Text, addressBox.Text, addressTextBox.Text, licenseBox.Text, emailTextBox.Text, fifthTextBox.Text, (int)GunsmithGrid.Rows[GunsmithGrid.SelectedCells[ConstantResolver.ReadInt32(39128)].RowIndex].Cells[ConstantResolver.ReadInt32(39132)].Value, currentUserId))
            {
                // A failure in either call is shown and the method returns, so the success
                // alert, export and clearing do not run.
                try
                {
                    SingletonHolder023.Invoke(database, DefaultValues.GetString(51732), Convert.ToInt32(GunsmithGrid.Rows[GunsmithGrid.SelectedCells[ConstantResolver.ReadInt32(39136)].RowIndex].Cells[ConstantResolver.ReadInt32(39140)].Value), "", ConstantResolver.ReadInt32(39144) != 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                try
                {
                    InstanceHolder1234.Invoke(database, DefaultValues.GetString(87571), ConstantResolver.ReadInt32(39148) != 0, ConstantResolver.ReadInt32(39152), ConstantResolver.ReadInt32(39156), GunsmithGrid.Rows[GunsmithGrid.SelectedCells[ConstantResolver.ReadInt32(39160)].RowIndex].Cells[ConstantResolver.ReadInt32(39164)].Value.ToString(), firstTextBox.Text, ConstantResolver.ReadInt32(39168));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                // The cell's ToString throws if the cell value is null. The message is built from
                // the grid cell and the first text box before they are cleared.
                string message = string.Concat(DefaultValues.GetString(87755), GunsmithGrid.Rows[GunsmithGrid.SelectedCells[ConstantResolver.ReadInt32(39172)].RowIndex].Cells[ConstantResolver.ReadInt32(39176)].Value.ToString(), DefaultValues.GetString(87810), firstTextBox.Text);
                alertCount += ConstantResolver.ReadInt32(39180);
                AlertDisplay.Invoke(AlertFactory.Invoke(message, alertCount, ConstantResolver.ReadInt32(39184), ConstantResolver.ReadInt32(39188), (eDesktopAlertColor)ConstantResolver.ReadInt32(39192), (eAlertPosition)ConstantResolver.ReadInt32(39196)));
                // The export uses the row read at the start and only runs when InstanceHolder1153
                // returns true.
                if (InstanceHolder1153.Invoke())
                {
                    historyLogger.Export(row, CreateRecordTable());
                }
                if (InstanceHolder0153.Invoke())
                {
                    if (InstanceHolder1002.Invoke())
                    {
                        // InsertReturnRecord sets pageLimit, so when the resolved value matches,
                        // PageSaver gets the newly inserted value instead of the old one.
                        if (pageLimit == ConstantResolver.ReadInt32(39200))
                        {
                            InsertReturnRecord();
                        }
                        PageSaver.Invoke(database, pageLimit, Convert.ToInt32(GunsmithGrid.Rows[GunsmithGrid.SelectedCells[ConstantResolver.ReadInt32(39204)].RowIndex].Cells[ConstantResolver.ReadInt32(39208)].Value), ConstantResolver.ReadInt32(39212));
                    }
                }
                // The form is reset only after every save step has finished, because those steps
                // still read the text boxes and grid cells.
                ClearFields();
                SingletonHolder130.Invoke(gunsmithCombo);
                RefreshOpenForms();
                UpdateControlStates();
            }
        }

        /// <summary>
        /// Does the same reset as the end of a successful save, but without refreshing other open
        /// forms.
        /// </summary>
        private void RefreshAfterChange(object sender, EventArgs e)
        {
            ClearFields();
            SingletonHolder130.Invoke(gunsmithCombo);
            UpdateControlStates();
        }

        private void InsertReturnRecord()
        {
            // Three positions are passed as empty strings. License and email text go through
            // SingletonHolder055 first, and the result replaces pageLimit.
            pageLimit = PageInserter.Invoke(database, firstTextBox.Text, "", "", addressBox.Text, SingletonHolder055.Invoke(licenseBox.Text), "", SingletonHolder055.Invoke(emailTextBox.Text), fifthTextBox.Text);
        }

        private void ClearFields()
        {
            licenseBox.Text = string.Empty;
            emailTextBox.Text = string.Empty;
            addressBox.Text = string.Empty;
            addressTextBox.Text = string.Empty;
            fifthTextBox.Text = string.Empty;
            firstTextBox.Text = string.Empty;
            // Each button is enabled when its resolved value is nonzero.
            ReplaceButton.Enabled = ConstantResolver.ReadInt32(39216) != 0;
            PrintButton.Enabled = ConstantResolver.ReadInt32(39220) != 0;
            Sentinel141.Invoke(gunsmithCombo, ConstantResolver.ReadInt32(39224));
            ((DataTable)GunsmithGrid.DataSource).Rows.Clear();
            pageLimit = ConstantResolver.ReadInt32(39228);
        }

        /// <summary>
        /// Any sender that is not a TelvoLio.Controls.TextBoxBase makes this a null dereference.
        /// </summary>
        private void ClearTextBoxOnChange(object sender, EventArgs e)
        {
            (sender as TelvoLio.Controls.TextBoxBase).Text = string.Empty;
        }

        private void BindComboSelection(object sender, EventArgs e)
        {
            // Hands the combo and a handler for this same method to InstanceHolder114 before
            // loading details.
            InstanceHolder114.Invoke(gunsmithCombo, new EventHandler(BindComboSelection));
            LoadGunsmithDetails();
        }

        private void LoadGunsmithDetails()
        {
            // SelectedIndex indexes ComboDataDT directly, so a value of -1 (no selection) throws.
            LoadGrid(gunsmithCombo.ComboDataDT.Rows[gunsmithCombo.SelectedIndex][DefaultValues.GetString(9479)].ToString());
            FillFieldsFromRow(gunsmithCombo.ComboDataDT.Rows[gunsmithCombo.SelectedIndex]);
            // AmberDispatcher runs only when the reloaded table has more rows than the resolved
            // threshold.
            if (((DataTable)GunsmithGrid.DataSource).Rows.Count > ConstantResolver.ReadInt32(39232))
            {
                AmberDispatcher.Invoke(GunsmithGrid.Rows[ConstantResolver.ReadInt32(39236)], ConstantResolver.ReadInt32(39240) != 0);
            }
        }

        /// <summary>
        /// Fills the same six text boxes that ClearFields empties. A DBNull column becomes an empty
        /// string through ToString.
        /// </summary>
        private void FillFieldsFromRow(DataRow row)
        {
            firstTextBox.Text = row[DefaultValues.GetString(3030)].ToString();
            addressBox.Text = row[DefaultValues.GetString(1308)].ToString();
            addressTextBox.Text = row[DefaultValues.GetString(14541)].ToString();
            licenseBox.Text = row[DefaultValues.GetString(1323)].ToString();
            emailTextBox.Text = row[DefaultValues.GetString(1332)].ToString();
            fifthTextBox.Text = row[DefaultValues.GetString(1343)].ToString();
        }

        private void RefreshDisplay(object sender, EventArgs e)
        {
            UpdateControlStates();
        }
    }
}
