/*
 * Event handlers for a partial form class that undo or finalize the records shown in its grids.
 * Most handlers read an id from column 0 and a display value from column 1 of the selected row.
 * They call a DataAccess instance that is disposed in a finally block, then rebind the grids.
 * Several handlers set IsSold on the shared statusModel field before SaveRecord or
 * SaveRecordAlways persists it. Handlers that save restart refreshTimer, while ResetWizardPage and
 * CancelWizard stop it and leave it stopped.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio;
using App.Singletons;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// Three menu items share this handler, and the sender's Name picks the grid that supplies
        /// the row. If the name matches none of them, statusId keeps its embedded default and str
        /// stays empty. DeleteStatus still runs with that id.
        /// </summary>
        private void ConfirmAndSave(object sender, EventArgs e)
        {
            string nameAttribute = ((ToolStripItem)sender).Name;
            // Button2 makes No the default button, so pressing Enter cancels.
            if (MessageBox.Show("Are you sure you want to remove the associated acquisition records for this transaction?", "Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int rowIndex;
                int statusId = EmbeddedDataReader.ReadInt32(46272);
                string str = string.Empty;
                if (nameAttribute == "undoAcquisitionToolStripMenuItem")
                {
                    // At least one cell must be selected, or indexing SelectedCells throws.
                    rowIndex = TransfereeGrid.SelectedCells[0].RowIndex;
                    statusId = (int)TransfereeGrid.Rows[rowIndex].Cells[0].Value;
                    str = string.Format(EmbeddedStringReader.ReadString(147311), TransfereeGrid.Rows[rowIndex].Cells[1].Value);
                    DataAccess statusAccess = new DataAccess();
                    try
                    {
                        // Loading statusModel here means the IsSold change below applies to this
                        // row's record before SaveRecordAlways persists it.
                        statusModel = statusAccess.GetStatus(statusId);
                    }
                    finally
                    {
                        if (statusAccess != null) statusAccess.Dispose();
                    }
                    statusModel.IsSold = EmbeddedDataReader.ReadInt32(46288);
                    SaveRecordAlways();
                    // Sleep blocks the UI thread for the embedded duration before the delete runs.
                    System.Threading.Thread.Sleep(EmbeddedDataReader.ReadInt32(46292));
                }
                else if (nameAttribute == "undoDispositionToolStripMenuItem")
                {
                    rowIndex = BuyerGrid.SelectedCells[0].RowIndex;
                    statusId = (int)BuyerGrid.Rows[rowIndex].Cells[0].Value;
                    str = string.Format(EmbeddedStringReader.ReadString(147311), BuyerGrid.Rows[rowIndex].Cells[1].Value);
                }
                else if (nameAttribute == "undoInquiryToolStripMenuItem")
                {
                    rowIndex = ProductGrid.SelectedCells[0].RowIndex;
                    statusId = (int)ProductGrid.Rows[rowIndex].Cells[0].Value;
                    str = string.Format(EmbeddedStringReader.ReadString(147311), ProductGrid.Rows[rowIndex].Cells[1].Value);
                }
                DataAccess dataAccess = new DataAccess();
                try
                {
                    // The alert shows only when DeleteStatus reports success, and alertCount grows
                    // by one for each alert shown.
                    if (dataAccess.DeleteStatus(statusId))
                    {
                        alertCount += 1;
                        new DesktopAlertMessage(str, alertCount, EmbeddedDataReader.ReadInt32(46324), EmbeddedDataReader.ReadInt32(46328), eDesktopAlertColor.Yellow, eAlertPosition.BottomRight).Show();
                    }
                }
                finally
                {
                    if (dataAccess != null) dataAccess.Dispose();
                }
                // The grids are rebound and the timer restarted whether or not the delete
                // succeeded.
                BindGrids();
                refreshTimer.Start();
            }
        }

        private void CompleteTransfer(object sender, EventArgs e)
        {
            // The id is read before the confirmation prompt, so an empty selection throws even if
            // the user would answer No.
            int rowIndex = ReportGrid.SelectedCells[0].RowIndex;
            int selectedRowIndex = (int)ReportGrid.Rows[rowIndex].Cells[0].Value;
            if (MessageBox.Show(string.Format("Are you sure you want to remove the firearm {0}?", ReportGrid.Rows[rowIndex].Cells[1].Value), "Item Disposition", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DataAccess dataAccess = new DataAccess();
                try
                {
                    bool flag = dataAccess.RemoveDispositionStatus(selectedRowIndex);
                }
                finally
                {
                    if (dataAccess != null) dataAccess.Dispose();
                }
                // After the removal, the temporary grid and the serial list are reloaded. The
                // serial number is refreshed only when the item is a firearm.
                LoadTempFirearmGrid();
                LoadAvailableSerials();
                if (FirearmOrAttachment.IsFirearm())
                {
                    RefreshSerialNumber();
                }
            }
        }

        /// <summary>
        /// Details are loaded from BuyerGrid and IsSold is cleared in memory without saving. Next
        /// is enabled only when GeneratePdf is true. Any exception is swallowed, so later steps are
        /// skipped without notice.
        /// </summary>
        private void ResetWizardPage(object sender, EventArgs e)
        {
            try
            {
                refreshTimer.Stop();
                LoadFirearmDetails(BuyerGrid);
                statusModel.IsSold = 0;
                wizard.NextButtonEnabled = GeneratePdf ? eTriState.True : eTriState.False;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike ResetWizardPage, this sets IsSold to 1 and saves. On failure it shows the message
        /// and still restarts the timer so refreshing resumes.
        /// </summary>
        private void RefreshAfterStatusUpdate(object sender, EventArgs e)
        {
            try
            {
                LoadFirearmDetails(BuyerGrid);
                statusModel.IsSold = 1;
                SaveRecord();
                BindGrids();
                refreshTimer.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The record could not be saved: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                refreshTimer.Start();
            }
        }

        /// <summary>
        /// If the form is initialized and the date is valid, the status fields change only when
        /// CaptureSignatures returns true. Otherwise the selected firearms for currentForm.ID are
        /// loaded and printed. SaveRecord runs in every case, even when the signatures were not
        /// captured.
        /// </summary>
        private void LoadTempFirearms(object sender, EventArgs e)
        {
            LoadFirearmDetails(ProductGrid);
            if (IsFormInitialized() && IsValidTransactionDate())
            {
                if (CaptureSignatures())
                {
                    statusModel.IsSold = EmbeddedDataReader.ReadInt32(46384);
                    // Convert.ToInt32 throws FormatException if the embedded string is not
                    // numeric.
                    statusModel.Status = Convert.ToInt32(EmbeddedStringReader.ReadString(147552));
                    statusModel.SoldDate = DateTime.Now.ToString();
                    statusModel.ModifiedDate = DateTime.Now.ToString();
                }
            }
            else
            {
                DataAccess dataAccess = new DataAccess();
                try
                {
                    tempFirearms = dataAccess.GetSelectedFirearms(currentForm.ID);
                }
                finally
                {
                    if (dataAccess != null) dataAccess.Dispose();
                }

                // The third argument is true whenever the embedded value is nonzero.
                PrintForm(currentForm, tempFirearms, EmbeddedDataReader.ReadInt32(46388) != 0);
                statusModel.IsSold = EmbeddedDataReader.ReadInt32(46392);
                statusModel.Status = Convert.ToInt32(EmbeddedStringReader.ReadString(147552));
                statusModel.SoldDate = DateTime.Now.ToString();
                statusModel.ModifiedDate = DateTime.Now.ToString();
            }

            SaveRecord();
            BindGrids();
            refreshTimer.Start();
        }

        /// <summary>
        /// This mirrors RefreshAfterStatusUpdate but loads from ProductGrid and saves IsSold as 0.
        /// </summary>
        private void MarkStatusAndRefresh(object sender, EventArgs e)
        {
            try
            {
                LoadFirearmDetails(ProductGrid);
                statusModel.IsSold = 0;
                SaveRecord();
                BindGrids();
                refreshTimer.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The status could not be saved: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                refreshTimer.Start();
            }
        }

        /// <summary>
        /// This works like ResetWizardPage, but it loads from FirearmGrid and disables Next
        /// unconditionally.
        /// </summary>
        private void CancelWizard(object sender, EventArgs e)
        {
            try
            {
                refreshTimer.Stop();
                LoadFirearmDetails(FirearmGrid);
                statusModel.IsSold = 0;
                wizard.NextButtonEnabled = eTriState.False;
            }
            catch
            {
            }
        }
    }
}
