/*
 * Event handlers for a manual entry form. Four combo box handlers trim the typed text and look for
 * an exact item match; when none is found they show a yes/no warning and put focus back on the
 * box. AddFirearm opens a dialog placed near the items grid and acts on the serial it returns.
 * RemoveFirearm acts on the selected grid row. Both reload the grid, refresh the row count and
 * Next button, and add 5 to the shared runningTotal before each alert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;

namespace TelvoLio.Form4473
{
    public partial class Manual4473 : OfficeForm
    {
        #region Form Handlers

        private void ConfirmSerialNumber(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEx;

            string make = comboBox.Text.Trim();
            // FindStringExact returns -1 when no list item matches the trimmed text.
            int foundIndex = comboBox.FindStringExact(make);

            if (foundIndex == -1)
            {
                MessageBox.Show(string.Format("{0} is not a valid make.\r\n\r\nDo you want to add it to the list?", make), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Focus returns to the combo box so the user stays on the field that failed the
                // check.
                comboBox.Focus();
            }
        }

        private void ConfirmOverride(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEx;

            string make = comboBox.Text.Trim();
            int foundIndex = comboBox.FindStringExact(make);

            if (foundIndex == -1)
            {
                MessageBox.Show(string.Format("{0} is not a valid type.\r\n\r\nDo you want to add it to the list?", make), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                comboBox.Focus();
            }
        }

        private void ConfirmTransfer(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEx;

            string make = comboBox.Text.Trim();
            int foundIndex = comboBox.FindStringExact(make);

            if (foundIndex == -1)
            {
                MessageBox.Show(string.Format("{0} is not a valid model.\r\n\r\nDo you want to add it to the list?", make), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                comboBox.Focus();
            }
        }

        private void ConfirmNonEmptySerial(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEx;

            string make = comboBox.Text.Trim();

            // Unlike the other three handlers, blank text is skipped here, so no warning appears
            // for an empty entry.
            if (!string.IsNullOrEmpty(make))
            {
                int foundIndex = comboBox.FindStringExact(make);

                if (foundIndex == -1)
                {
                    MessageBox.Show(string.Format("{0} is not a valid caliber.\r\n\r\nDo you want to add it to the list?", make), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    comboBox.Focus();
                }
            }
        }

        private void AddFirearm(object sender, EventArgs e)
        {
            var gridLocation = itemsGrid.Location;

            // The grid's Location, which is relative to its parent, is used as if it were a point
            // inside the grid before being converted to screen coordinates.
            var pointOnDataGridView = new Point(gridLocation.X, itemsGrid.Location.Y);

            var point = itemsGrid.PointToScreen(pointOnDataGridView); // screen coordinates

            // Y is the sum divided by four, not an offset. For example, screen point (200, 300)
            // and grid height 400 give a dialog position of (250, 175).
            var newPoint = new Point(point.X + 50, (point.Y + itemsGrid.Height) / 4);

            var addFirearmDialog = new TelvoLio.Dispositions.AddFirearmDialog();

            try
            {
                addFirearmDialog.F4473ID = formId;
                addFirearmDialog.Location = newPoint;

                // ShowDialog blocks until the dialog closes. Its serial combo box is read
                // afterwards and before the finally block disposes it.
                addFirearmDialog.ShowDialog();

                // An empty serial skips both branches, and only the grid reload below runs.
                if (!string.IsNullOrEmpty(addFirearmDialog.comboBoxExSerialNumber.Text))
                {
                    // When ValidateEntryCode accepts the serial, an alert is raised instead of the
                    // database call.
                    if (ValidateEntryCode(addFirearmDialog.comboBoxExSerialNumber.Text))
                    {
                        runningTotal += 5;
                        new AlertNotification(
                            string.Format("SERIAL NUMBER '{0}' FOUND REQUIRING AN NFA FORM 3.", addFirearmDialog.comboBoxExSerialNumber.Text),
                            runningTotal, 10, 5, eDesktopAlertColor.Red, eAlertPosition.BottomCenter).Show();
                    }
                    else
                    {
                        // SelectedValue must hold a boxed int, so the serial must have been chosen
                        // from the list rather than typed; otherwise the cast throws.
                        dbConnection.EnforceUniqueFirearmSerialNumbers((int)addFirearmDialog.comboBoxExSerialNumber.SelectedValue);
                    }
                }
            }
            finally
            {
                if (addFirearmDialog != null)
                {
                    addFirearmDialog.Dispose();
                }
            }

            // The grid is reloaded on every path, including when the dialog added nothing.
            LoadGrid();

            itemsGrid.Refresh();

            ssnTextBox.Text = itemsGrid.Rows.Count.ToString();

            // Next is shown only when there are more than 4 rows; for example, 5 rows show it and
            // 4 hide it.
            nextButton.Visible = (itemsGrid.Rows.Count > 4);
        }

        private void RemoveFirearm(object sender, EventArgs e)
        {
            try
            {
                // With no selected cell, indexing SelectedCells throws. The empty catch swallows
                // that, and the count and Next button are still updated below.
                var gridViewRow = itemsGrid.SelectedCells[0].RowIndex;

                string serialNumber = itemsGrid.Rows[gridViewRow].Cells[1].Value.ToString();

                // Column 0 holds the ID passed to the database and column 1 the serial shown in
                // the alert. An empty ID produces the no-selection alert instead.
                if (!string.IsNullOrEmpty(itemsGrid.Rows[gridViewRow].Cells[0].Value.ToString()))
                {
                    // The grid is reloaded and the removal alert shown only when the database call
                    // returns true.
                    if (dbConnection.EnforceUniqueFirearmSerialNumbers(Convert.ToInt32(itemsGrid.Rows[gridViewRow].Cells[0].Value)))
                    {
                        itemsGrid.Refresh();
                        LoadGrid();
                        runningTotal += 5;
                        new AlertNotification(
                            string.Format("FIREARM WITH SERIAL NUMBER '{0}' REMOVED.", serialNumber),
                            runningTotal, 10, 5, eDesktopAlertColor.Red, eAlertPosition.BottomCenter).Show();
                    }
                }
                else
                {
                    itemsGrid.Refresh();
                    runningTotal += 5;
                    new AlertNotification(
                        "NO FIREARM SELECTED.",
                        runningTotal, 10, 5, eDesktopAlertColor.Red, eAlertPosition.BottomCenter).Show();
                }
            }
            catch (Exception)
            {
            }
            // This runs after the try block, including after a swallowed exception, so the button
            // reflects the current row count.
            nextButton.Visible = (itemsGrid.Rows.Count > 4);

            ssnTextBox.Text = itemsGrid.Rows.Count.ToString();
        }

        #endregion
    }
}
