/*
 * Replaces a returned firearm on the gunsmith disposition screen and keeps related screens in
 * step. OnReplaceClick asks for confirmation, loads the detail row for the selected grid row, and
 * opens a GunsmithReplace dialog. If that dialog reports a replacement, it records the return, may
 * store the last choice, runs a stored procedure and builds an alert message. Cleanup runs on
 * every path, whether or not the user confirmed: it clears the fields, refreshes other open
 * Inquiry and ReferenceReport windows and sets up the combo again. The class fields
 * selectedRowIndex, lastChoice, detailTable and alertCount are shared across these steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Core;
using TelvoLio.NFA;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class GunsmithReturn : UserControl
    {
        /// <summary>
        /// Picks one of two combo setups from ModeSwitch.Enabled. Both branches set the same
        /// Mapping but different status text, empty text, column headers and data source. Refresh
        /// is called at the end of each branch so the combo shows the new setup.
        /// </summary>
        private void UpdateControlStates()
        {
            if (this.ModeSwitch.Enabled)
            {
                this.StatusLabel.Text = DefaultValues.GetString(94442);
                this.gunsmithCombo.EmptyText = DefaultValues.GetString(3030);
                this.gunsmithCombo.Mapping = DefaultValues.GetString(9479);
                this.gunsmithCombo.ColumnHeaders = DefaultValues.GetString(94471);
                this.gunsmithCombo.DataSourceString = DefaultValues.GetString(94526);
                this.gunsmithCombo.Refresh();
            }
            else
            {
                this.StatusLabel.Text = DefaultValues.GetString(94619);
                this.gunsmithCombo.EmptyText = DefaultValues.GetString(9479);
                this.gunsmithCombo.Mapping = DefaultValues.GetString(9479);
                this.gunsmithCombo.ColumnHeaders = DefaultValues.GetString(94648);
                this.gunsmithCombo.DataSourceString = DefaultValues.GetString(94699);
                this.gunsmithCombo.Refresh();
            }
        }

        /// <summary>
        /// Runs the stored query for one serial number and binds the result to GunsmithGrid,
        /// keeping it in firearmTable. Each row is then colored by whether a given cell is empty.
        /// Both buttons are set again on every row, so the state set by the final row is the one
        /// that stays. If the table is empty, the buttons are not changed.
        /// </summary>
        private void LoadGrid(string serialNumber)
        {
            string sSql = DefaultValues.GetString(94774);
            firearmTable = SQLBasic.ExecuteDataTable(database, sSql, ConstantResolver.ReadInt32(39244), ConstantResolver.ReadInt32(39248), serialNumber, "", "", ConstantResolver.ReadInt32(39252) != 0);
            GunsmithGrid.DataSource = firearmTable;

            foreach (DataGridViewRow row in GunsmithGrid.Rows)
            {
                // Convert.ToString turns a null or DBNull cell into an empty string, so both cases
                // take the else branch.
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[ConstantResolver.ReadInt32(39256)].Value)))
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                    row.DefaultCellStyle.SelectionBackColor = Color.White;
                    PrintButton.Enabled = ConstantResolver.ReadInt32(39260) != 0;
                    ReplaceButton.Enabled = ConstantResolver.ReadInt32(39264) != 0;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(ConstantResolver.ReadInt32(39268), ConstantResolver.ReadInt32(39272), ConstantResolver.ReadInt32(39276));
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(ConstantResolver.ReadInt32(39280), ConstantResolver.ReadInt32(39284), ConstantResolver.ReadInt32(39288));
                    PrintButton.Enabled = ConstantResolver.ReadInt32(39292) != 0;
                    ReplaceButton.Enabled = ConstantResolver.ReadInt32(39296) != 0;
                }
            }
        }

        /// <summary>
        /// Tells other open windows to reload their data after a replacement. GetType is compared
        /// for an exact match, so subclasses of these forms are skipped.
        /// </summary>
        private static void RefreshOpenForms()
        {
            foreach (Form frmPop2 in Application.OpenForms)
            {
                if (frmPop2.GetType() == typeof(TelvoLio.Inquire.Inquiry))
                {
                    TelvoLio.Inquire.Inquiry inquiry = new TelvoLio.Inquire.Inquiry(LogInfo.UserId, LogInfo.DBConnect, LogInfo.Settings);
                    (frmPop2 as TelvoLio.Inquire.Inquiry).RefreshDataGrid(ConstantResolver.ReadInt32(39300) != 0);
                }
            }

            foreach (Form frmPop in Application.OpenForms)
            {
                if (frmPop.GetType() == typeof(TelvoLio.VendorReport.ReferenceReport))
                {
                    TelvoLio.VendorReport.ReferenceReport vendorReferenceReport = new TelvoLio.VendorReport.ReferenceReport(LogInfo.DBConnect, LogInfo.Settings, LogInfo.UserInfo);
                    (frmPop as TelvoLio.VendorReport.ReferenceReport).MatchBookings(ConstantResolver.ReadInt32(39304) != 0);
                }
            }
        }

        /// <summary>
        /// Handles the replace button. Each step reads the firearm chosen through selectedRowIndex,
        /// so a valid row must already be selected.
        /// </summary>
        private void OnReplaceClick(object sender, EventArgs e)
        {
            // Clearing lastChoice first means a value left over from an earlier click can never be
            // written by the update below.
            lastChoice = string.Empty;
            string message = string.Empty;

            PrimaryCommand.Enabled = ConstantResolver.ReadInt32(39308) != 0;
            cancelCommand.Enabled = ConstantResolver.ReadInt32(39312) != 0;

            // ShowDialog().ToString() gives the name of the DialogResult. The replacement steps
            // run only when that name matches the stored string.
            if (CreateScrapDialog().ShowDialog().ToString() == DefaultValues.GetString(34186))
            {
                string sSql = DefaultValues.GetString(37803);
                string updateSql = DefaultValues.GetString(96354);
                // The cast fails with an exception unless the cell holds a boxed int.
                int firearmId = (int)GunsmithGrid.Rows[selectedRowIndex].Cells[DefaultValues.GetString(2289)].Value;
                int newFirearmID;
                string newSerialNumber = string.Empty;
                bool replaced = ConstantResolver.ReadInt32(39316) != 0;
                detailTable = SQLBasic.ExecuteDataTable(database, sSql, firearmId, ConstantResolver.ReadInt32(39320), "", "", "", ConstantResolver.ReadInt32(39324) != 0);

                // The dialog's values are read inside the using block, before the dialog is
                // disposed.
                using (GunsmithReplace regForm = new GunsmithReplace(detailTable.Rows[ConstantResolver.ReadInt32(39328)]))
                {
                    regForm.ShowDialog();
                    newFirearmID = regForm.firearmID;
                    newSerialNumber = regForm.newSerialNumber;
                    replaced = regForm.Replaced;
                }

                // When no replacement happened, message stays empty, but the alert below is still
                // shown.
                if (replaced)
                {
                    DBConnect connection = database;
                    DateTime returnDate = dateInput.Value;
                    DispositionData.UpdateFirearmReturn(connection, returnDate.ToShortDateString(),
                        Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39332)][DefaultValues.GetString(27881)]),
                        Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39336)][DefaultValues.GetString(27933)]),
                        Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39340)][DefaultValues.GetString(27904)]),
                        Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39344)][DefaultValues.GetString(27962)]),
                        Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39348)][DefaultValues.GetString(27985)]),
                        Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39352)][DefaultValues.GetString(28010)]),
                        newFirearmID, currentUserId);

                    // The extra update runs only when something set lastChoice after it was
                    // cleared at the start of this handler.
                    if (!string.IsNullOrEmpty(lastChoice))
                    {
                        SQLBasic.ExecuteNonQuery(database, updateSql, firearmId, ConstantResolver.ReadInt32(39356), lastChoice, "", "");
                    }

                    // Any exception from the procedure is discarded, so building the message,
                    // showing the alert and refreshing still take place.
                    try
                    {
                        SQLBasic.ExecuteProcedure(database, DefaultValues.GetString(51462), ConstantResolver.ReadInt32(39360) != 0, ConstantResolver.ReadInt32(39364), ConstantResolver.ReadInt32(39368), Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39372)][DefaultValues.GetString(9479)]), "", ConstantResolver.ReadInt32(39376));
                    }
                    catch
                    {
                    }

                    string format = DefaultValues.GetString(96498);
                    // Both the array size and each slot index are read from stored values, so they
                    // must match the placeholders in the format string.
                    object[] values = new object[ConstantResolver.ReadInt32(39380)];
                    values[ConstantResolver.ReadInt32(39384)] = Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39388)][DefaultValues.GetString(9479)]);
                    values[ConstantResolver.ReadInt32(39392)] = LogInfo.UserName;
                    values[ConstantResolver.ReadInt32(39396)] = newSerialNumber;
                    values[ConstantResolver.ReadInt32(39400)] = Convert.ToString(detailTable.Rows[ConstantResolver.ReadInt32(39404)][DefaultValues.GetString(27881)]);
                    message = string.Format(format, values);
                }

                // The running alertCount is passed to CreateAlert with each alert.
                this.alertCount += ConstantResolver.ReadInt32(39408);
                Modal.CreateAlert(message, this.alertCount, ConstantResolver.ReadInt32(39412), ConstantResolver.ReadInt32(39416), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(39420), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(39424)).Show();
            }
            // These steps run even when the confirmation was declined, so the form is always reset
            // and other windows are always refreshed.
            ClearFields();
            gunsmithCombo.ResetText();
            RefreshOpenForms();
            UpdateControlStates();
        }
    }
}
