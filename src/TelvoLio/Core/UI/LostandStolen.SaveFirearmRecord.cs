/*
 * Handles the firearm grid on the lost-and-stolen form. Adding a firearm runs a modal dialog,
 * while marking one runs a database call on the selected row. After either succeeds, the grid is
 * reloaded from the database for currentUserId, CheckRestrictedModels is rerun and a desktop alert
 * is shown. Each alert adds 3 to pendingTotal and passes it to the alert. The action button is
 * enabled only while the grid has rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Form4473;

namespace TelvoLio.Core.UI
{
    public partial class LostandStolen : OfficeForm
    {
        private void AddFirearmClick(object sender, EventArgs e)
        {
            Point pt = new Point(firearmGrid.Location.X, firearmGrid.Location.Y);
            pt = firearmGrid.PointToScreen(pt);
            // The dialog is placed 20 pixels right of the converted point, with Y set halfway
            // between that point's Y and the grid's Bottom; for example, Y 400 and Bottom 300 give
            // 350.
            Point aboveLocation = new Point(
                pt.X + 20,
                (pt.Y + firearmGrid.Bottom) / 2);
            TelvoLio.Dispositions.AddFirearmDialog addFirearmGui = new TelvoLio.Dispositions.AddFirearmDialog();
            try
            {
                addFirearmGui.F4473ID = currentUserId;
                addFirearmGui.Location = aboveLocation;
                DialogResult result = addFirearmGui.ShowDialog();
                // The alert depends only on the serial text, not on the dialog result. The text
                // must be read here, before the finally block disposes the dialog.
                if (!string.IsNullOrEmpty(addFirearmGui.comboBoxExSerialNumber.Text))
                {
                    pendingTotal += 3;
                    new DesktopAlertMessage(
                        "Firearm s/n " + addFirearmGui.comboBoxExSerialNumber.Text + " was added to the EllaVan and Form 4473s for this transfer.",
                        pendingTotal, 5, 0, eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();

                }
            }
            finally
            {
                if (addFirearmGui != null)
                {
                    addFirearmGui.Dispose();
                }
            }
            // The table is rebuilt even when nothing was added, so the grid, the warning text and
            // the button state always match the database after the dialog closes.
            firearmsTable.Clear();
            firearmsTable = dbConnection.LoadFirearms(currentUserId);
            firearmGrid.DataSource = firearmsTable;
            firearmGrid.Refresh();
            CheckRestrictedModels();
            actionButton.Enabled =
                firearmGrid.Rows.Count > 0;

        }

        private void SaveFirearmRecord(object sender, EventArgs e)
        {
            try
            {
                // This throws when no row is selected or the first cell is null. The catch then
                // returns with no alert, and the finally block still updates the button.
                int nRow = firearmGrid.SelectedRows[0].Index;
                string SerialNumber = firearmGrid.Rows[nRow].Cells[0].Value.ToString();
                if (!string.IsNullOrEmpty(firearmGrid.Rows[nRow].Cells[0].Value.ToString()))
                {
                    // The grid is reloaded and an alert is shown only when this call returns true.
                    // A false result leaves the grid and pendingTotal unchanged.
                    if (dbConnection.AddFirearmToBBIfOut(Convert.ToString(firearmGrid.Rows[nRow].Cells[0].Value)))
                    {
                        firearmsTable.Clear();
                        firearmsTable = dbConnection.LoadFirearms(currentUserId);
                        firearmGrid.DataSource = firearmsTable;
                        firearmGrid.Refresh();
                        CheckRestrictedModels();
                        pendingTotal += 3;
                        new DesktopAlertMessage(
                            "Firearm s/n " + SerialNumber + " was submitted as lost or stolen in the Bound Book.",
                            pendingTotal, 5, 0, eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    }
                }
                else
                {
                    firearmGrid.Refresh();
                    pendingTotal += 3;
                    new DesktopAlertMessage(
                        "The selected firearm has no serial number.",
                        pendingTotal, 5, 0, eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
                return;
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                actionButton.Enabled =
                            firearmGrid.Rows.Count > 0;
            }
        }

        private void SaveOnFormClosing(object sender, FormClosingEventArgs e)
        {
            // When currentUserId is zero, the form closes without the database call.
            if (currentUserId != 0)
            {
                dbConnection.OpenFFLGunBooksRecord(currentUserId);
            }
        }

        private void CheckRestrictedModels()
        {
            // The text is cleared first, so it stays blank when the table is empty or no row
            // matches.
            searchBox.Text = string.Empty;
            string[] restrictedModels = new string[]
                {"39", "310", "130", "324", "75", "21", "313", "309", "326", "125", "129"};
            foreach (DataRow row in firearmsTable.Rows)
            {
                // This is a substring test, not equality, so an ID of "1300" matches through
                // "130". The loop stops at the first matching row, and the warning text is set
                // once.
                if (restrictedModels.Any(row["TransferTypeTemplateID"].ToString().Contains))
                {
                    searchBox.Text = "Warning: This manufacture of this firearm is required to record the legal name and address of any person to whom the firearm is transferred and the method of shipment for the firearm. As such, the presumption is that the firearm will be shipped/delivered to the transferee. To avoid any ambiguity as to the exact name and place of residence of the transferee as required by the rules and regulations of ATF, you should have the purchaser/transferee complete and sign ATF form 4473 at the actual time and place the firearm is delivered to the purchaser/transferee.";
                    return;
                }
            }
        }

        private void RefreshPanelState(object sender, EventArgs e)
        {
            // The panel scrolls lookupTextBox into view, then focus moves to makeBox.
            mainPanel.ScrollControlIntoView(lookupTextBox);
            bool focused = makeBox.Focus();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
