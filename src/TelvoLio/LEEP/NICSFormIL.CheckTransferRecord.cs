using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelvoLio.Models;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Data.SqlClient;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// This form is used to process Illinois background checks
    /// </summary>
    public partial class NICSFormIL : OfficeForm
    {
        /// <summary>
        /// Displays an alert and may cancel closing when no record is selected in the grid.
        /// If a record is selected, the idle timer is stopped.
        /// </summary>
        private void OnHistoryClosing(object sender, CancelEventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 0)
            {
                // errorCount only grows and is passed to every alert this form shows.
                errorCount += Helpers.ResourceBlob.ReadInt32(25452);
                new TelvoLio.Alert("Illinois background check\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25456), Helpers.ResourceBlob.ReadInt32(25460), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25464), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25468)).Show();
                // Whether closing is cancelled comes from a stored value rather than being fixed
                // here.
                e.Cancel = Helpers.ResourceBlob.ReadInt32(25472) != 0;
            }
            else
            {
                // The idle timer is stopped only when a record is selected. It keeps running when
                // nothing is selected.
                idleTimer.Stop();
            }
        }

        /// <summary>
        /// Restarts the idle timer when the drop down closes.
        /// </summary>
        private void OnDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            idleTimer.Start();
        }

        /// <summary>
        /// Clears the Illinois background check of the selected record.
        /// 
        /// If the connection check fails:
        /// - Displays an alert and stops.
        /// 
        /// Otherwise:
        /// - Updates the check of the record
        /// - Displays an alert whether the check has been cleared
        /// - Refreshes the grids
        /// </summary>
        private void CheckTransferRecord(object sender, EventArgs e)
        {
            // The record number comes from the selected row. Indexing SelectedRows throws when no
            // row is selected.
            int intIL = Convert.ToInt32(dataGridView.Rows[dataGridView.SelectedRows[Helpers.ResourceBlob.ReadInt32(25380)].Index].Cells[Helpers.ResourceBlob.ReadInt32(25384)].Value);

            // Nothing is written and the grids are left as they are when this check fails.
            if (!RunNtnCheck())
            {
                errorCount += Helpers.ResourceBlob.ReadInt32(25388);
                new TelvoLio.Alert("Unable to connect to TelvoLio SQL server\r\nPlease contact TelvoLio support\r\nRecord " + intIL.ToString() + "\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25392), Helpers.ResourceBlob.ReadInt32(25396), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25400), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25404)).Show();
                return;
            }

            if (dataAccess.UpdateNICSStatus(intIL, Helpers.ResourceBlob.ReadInt32(25408), "0", DateTime.Now))
            {
                errorCount += Helpers.ResourceBlob.ReadInt32(25412);
                new TelvoLio.Alert("Illinois background check\r\nCleared\r\nRecord " + intIL.ToString() + "\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25416), Helpers.ResourceBlob.ReadInt32(25420), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25424), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25428)).Show();
            }
            else
            {
                errorCount += Helpers.ResourceBlob.ReadInt32(25432);
                new TelvoLio.Alert("Illinois background check\r\nError clearing\r\nRecord " + intIL.ToString() + "\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25436), Helpers.ResourceBlob.ReadInt32(25440), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25444), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25448)).Show();
            }

            // Runs after either outcome so the grids show the stored state.
            RefreshGrids();
        }

        /// <summary>
        /// Runs the Illinois background check of the selected record.
        /// 
        /// If the connection check fails:
        /// - Displays an alert and stops.
        /// 
        /// If the signature check passes:
        /// - Updates the check of the record and displays an alert with the outcome
        /// - Sets the status of a record checked today, or asks for a proceed date
        /// 
        /// Finally the record is dated, saved and the grids are refreshed.
        /// </summary>
        private void HandleProceedDate(object sender, EventArgs e)
        {
            int intIL = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[Helpers.ResourceBlob.ReadInt32(25476)].Index].Cells[Helpers.ResourceBlob.ReadInt32(25480)].Value);
            // Loaded before the connection check because the save at the end works on this record.
            currentRecord = dataAccess.GetF4473(intIL);
            // Checked before any write, so nothing is updated or saved when the connection is
            // down.
            if (!RunNtnCheck())
            {
                errorCount += Helpers.ResourceBlob.ReadInt32(25484);
                new TelvoLio.Alert("Illinois background check\r\nUnsuccessful\r\nNo Internet Connection\r\nRecord " + intIL.ToString() + "\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25488), Helpers.ResourceBlob.ReadInt32(25492), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25496), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25500)).Show();
                return;
            }

            // When the signature check fails, no check is started and the record is only dated and
            // saved.
            if (RunSignatureCheck())
            {
                if (dataAccess.UpdateNICSStatus(intIL, Helpers.ResourceBlob.ReadInt32(25504), "Proceed", DateTime.Now))
                {
                    errorCount += Helpers.ResourceBlob.ReadInt32(25508);
                    new TelvoLio.Alert("Illinois background check\r\nInitiated\r\nRecord " + intIL.ToString() + "\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25512), Helpers.ResourceBlob.ReadInt32(25516), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25520), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25524)).Show();
                    // Reloads the record after UpdateILCheck so the fields tested below hold the
                    // values just stored, not the copy loaded before the update.
                    currentRecord = dataAccess.GetF4473(intIL);
                    DateTime df = currentRecord.ILCheckDate;
                    DateTime date2 = DateTime.Now;
                    // The check date is compared with today's date at midnight, so this matches
                    // only when the stored check date has no time part.
                    if (df == date2.Date && currentRecord.ILStatus == 0)
                    {
                        currentRecord.ILStatus = Helpers.ResourceBlob.ReadInt32(25528);
                    }
                    else if (currentRecord.ILResult == Helpers.ResourceBlob.ReadInt32(25532))
                    {
                        currentRecord.ILResult = Helpers.ResourceBlob.ReadInt32(25536);
                        // The dialog is disposed at the end of this block, so its input text has
                        // to be read inside it.
                        using (ProceedDate date = new ProceedDate("Proceed Date"))
                        {
                            DialogResult DR = date.ShowDialog();
                            // The text is taken only when the dialog was not cancelled or closed,
                            // and is stored as shown in the input, not as a parsed date.
                            if (DR != DialogResult.Cancel)
                            {
                                currentRecord.ILProceedDate = date.dateTimeInputProceed.Text;
                            }
                        }
                    }
                }
                else
                {
                    errorCount += Helpers.ResourceBlob.ReadInt32(25540);
                    new TelvoLio.Alert("Illinois background check\r\nError Connecting to ISP\r\nRecord " + intIL.ToString() + "\r\n", errorCount, Helpers.ResourceBlob.ReadInt32(25544), Helpers.ResourceBlob.ReadInt32(25548), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(25552), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(25556)).Show();
                }
            }

            // This runs whenever the connection check passed, even if the signature check failed,
            // so the record is always stamped with today's processed date and saved.
            DateTime date1 = DateTime.Now;
            currentRecord.ILProcessedDate = date1.Date;
            // Saves the whole in-memory record, including any status, result or proceed date set
            // above.
            dataAccess.UpdateF4473(currentRecord);
            RefreshGrids();
        }
    }
}
