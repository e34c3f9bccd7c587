/*
 * Handles three actions on the NICS record selected in dataGrid, and each one takes the record Id
 * from a cell of the selected row. The first loads the matching record and asks the user to
 * confirm for the buyer shown in the row. It then marks the record as sent, and for a sale that
 * has not been validated it first saves a tracking value and prints the form. The other two write
 * a status with a timestamp through UpdateNICSStatus. Every update attempt ends with a desktop
 * alert carrying the shared errorCount field, followed by RefreshGrids.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Core;
using System.Text;
using PdfExport;

namespace TelvoLio.LEEP
{
    #region NICSFormIL
    /// <summary>
    /// The NICS form for use with the Internet Lookup mode.
    /// </summary>
    public partial class NICSFormIL : OfficeForm
    {
        #region Event Handlers

        /// <summary>
        /// Validates the selected NICS record, saves it and prints the form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ValidateAndSave(object sender, EventArgs e)
        {
            //Set the Form4473No
            int Id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26028)].Index].Cells[ResourceBlob.ReadInt32(26032)].Value);

            // The Id comes from Convert.ToInt32 on the cell value, so a null cell becomes Id 0 and
            // that is what GetF4473 receives. The record is loaded by Id, so SaleValidated is read
            // from the data layer rather than from the grid. The later UpdateF4473 writes back
            // that whole record, with only FirearmTracking changed in this method.
            currentRecord = dataAccess.GetF4473(Id);

            // For 'sale' only not transfer
            if (LEEP.IsSale())
            {
                // For an unvalidated sale the user is told first, with the Id formatted into the
                // message, and is then still asked to confirm. Declining ends the method with no
                // save, print, alert or refresh.
                if (!Convert.ToBoolean(currentRecord.SaleValidated))
                {
                    MessageBox.Show(string.Format(StringTable.GetString(32540), Id));

                    // Value.ToString() needs a non-null buyer cell, or it throws before the
                    // confirmation appears. The prompt text is the buyer value followed directly
                    // by a StringTable text.
                    string buyer = dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26036)].Index].Cells[ResourceBlob.ReadInt32(26040)].Value.ToString();
                    var Result = MessageBox.Show(string.Concat(buyer, StringTable.GetString(32776)), StringTable.GetString(31755),
                        (MessageBoxButtons)ResourceBlob.ReadInt32(26044), (MessageBoxIcon)ResourceBlob.ReadInt32(26048), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(26052));
                    // Only the single DialogResult read from ResourceBlob counts as consent. Any
                    // other answer falls through, and the method ends with nothing changed.
                    if (Result == (DialogResult)ResourceBlob.ReadInt32(26056))
                    {
                        // FirearmTracking is set on the in-memory record before the save, so
                        // currentRecord holds the new value whatever UpdateF4473 returns.
                        currentRecord.FirearmTracking = StringTable.GetString(14790);
                        bool saved = dataAccess.UpdateF4473(currentRecord);
                        if (saved)
                        {
                            // Printing only follows a successful save, so the form is never
                            // printed for a record whose save failed.
                            PrintForm4473();
                        }

                        // MarkAsSent runs after the print call regardless of how printing went. A
                        // false result only changes which alert is shown, and the refresh still
                        // follows. A failed save skips it and shows the failure alert.
                        if (saved && dataAccess.MarkAsSent(Id))
                        {
                            // errorCount is changed by an amount read from ResourceBlob on success
                            // as well as on failure, and the updated total is handed to the alert.
                            errorCount += ResourceBlob.ReadInt32(26060);
                            Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(31768), Id.ToString(), StringTable.GetString(33336)), errorCount,
                                ResourceBlob.ReadInt32(26064), ResourceBlob.ReadInt32(26068), (eDesktopAlertColor)ResourceBlob.ReadInt32(26072), (eAlertPosition)ResourceBlob.ReadInt32(26076)).Show();
                        }
                        else
                        {
                            errorCount += ResourceBlob.ReadInt32(26080);
                            Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(33459), Id.ToString(), StringTable.GetString(32033)), errorCount,
                                ResourceBlob.ReadInt32(26084), ResourceBlob.ReadInt32(26088), (eDesktopAlertColor)ResourceBlob.ReadInt32(26092), (eAlertPosition)ResourceBlob.ReadInt32(26096)).Show();
                        }
                        // The grids are reloaded whichever alert was shown. The return then skips
                        // the rest of the method.
                        RefreshGrids();
                        return;
                    }
                }
                else
                {
                    // An already validated sale gets no save and no print. It only goes through
                    // confirmation and MarkAsSent, the same steps a transfer takes.
                    string buyer = dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26100)].Index].Cells[ResourceBlob.ReadInt32(26104)].Value.ToString();
                    var Result = MessageBox.Show(string.Concat(buyer, StringTable.GetString(32776)), StringTable.GetString(31755),
                        (MessageBoxButtons)ResourceBlob.ReadInt32(26108), (MessageBoxIcon)ResourceBlob.ReadInt32(26112), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(26116));
                    if (Result == (DialogResult)ResourceBlob.ReadInt32(26120))
                    {
                        // The bool from MarkAsSent alone decides between the success and failure
                        // alerts.
                        if (dataAccess.MarkAsSent(Id))
                        {
                            errorCount += ResourceBlob.ReadInt32(26124);
                            // The alert text is built as a StringTable text, then the Id, then a
                            // second text. For example, Id 512 gives the first text, then 512,
                            // then the second.
                            Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(31768), Id.ToString(), StringTable.GetString(33336)), errorCount,
                                ResourceBlob.ReadInt32(26128), ResourceBlob.ReadInt32(26132), (eDesktopAlertColor)ResourceBlob.ReadInt32(26136), (eAlertPosition)ResourceBlob.ReadInt32(26140)).Show();
                        }
                        else
                        {
                            errorCount += ResourceBlob.ReadInt32(26144);
                            Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(33459), Id.ToString(), StringTable.GetString(32033)), errorCount,
                                ResourceBlob.ReadInt32(26148), ResourceBlob.ReadInt32(26152), (eDesktopAlertColor)ResourceBlob.ReadInt32(26156), (eAlertPosition)ResourceBlob.ReadInt32(26160)).Show();
                        }
                        RefreshGrids();
                        return;
                    }
                }
            }
            else
            {
                // Transfer;
                string buyer = dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26164)].Index].Cells[ResourceBlob.ReadInt32(26168)].Value.ToString();
                // Transfers never look at SaleValidated. They go straight to the buyer
                // confirmation and MarkAsSent.
                var Result = MessageBox.Show(string.Concat(buyer, StringTable.GetString(32776)), StringTable.GetString(31755),
                    (MessageBoxButtons)ResourceBlob.ReadInt32(26172), (MessageBoxIcon)ResourceBlob.ReadInt32(26176), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(26180));
                if (Result == (DialogResult)ResourceBlob.ReadInt32(26184))
                {
                    if (dataAccess.MarkAsSent(Id))
                    {
                        errorCount += ResourceBlob.ReadInt32(26188);
                        Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(31768), Id.ToString(), StringTable.GetString(33336)), errorCount,
                            ResourceBlob.ReadInt32(26192), ResourceBlob.ReadInt32(26196), (eDesktopAlertColor)ResourceBlob.ReadInt32(26200), (eAlertPosition)ResourceBlob.ReadInt32(26204)).Show();
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(26208);
                        Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(33459), Id.ToString(), StringTable.GetString(32033)), errorCount,
                            ResourceBlob.ReadInt32(26212), ResourceBlob.ReadInt32(26216), (eDesktopAlertColor)ResourceBlob.ReadInt32(26220), (eAlertPosition)ResourceBlob.ReadInt32(26224)).Show();
                    }
                    // If the user declines, neither MarkAsSent nor RefreshGrids runs for a
                    // transfer.
                    RefreshGrids();
                }
            }
        }

        /// <summary>
        /// Updates the status of the selected NICS record with a note.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ValidateFields(object sender, EventArgs e)
        {
            //Set the Form4473No
            int Id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26228)].Index].Cells[ResourceBlob.ReadInt32(26232)].Value);

            // UpdateNICSStatus receives the Id, a status code read from ResourceBlob, a note from
            // StringTable and the current local time from DateTime.Now. Its bool result alone
            // chooses which alert follows.
            if (dataAccess.UpdateNICSStatus(Id, ResourceBlob.ReadInt32(26236), StringTable.GetString(39996), DateTime.Now))
            {
                // The success and failure alerts differ only in their StringTable texts and
                // ResourceBlob settings. Both change errorCount before it is passed on.
                errorCount += ResourceBlob.ReadInt32(26240);
                Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(39735), Id.ToString(), StringTable.GetString(40017)), errorCount,
                    ResourceBlob.ReadInt32(26244), ResourceBlob.ReadInt32(26248), (eDesktopAlertColor)ResourceBlob.ReadInt32(26252), (eAlertPosition)ResourceBlob.ReadInt32(26256)).Show();
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(26260);
                Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(40072), Id.ToString(), StringTable.GetString(40163)), errorCount,
                    ResourceBlob.ReadInt32(26264), ResourceBlob.ReadInt32(26268), (eDesktopAlertColor)ResourceBlob.ReadInt32(26272), (eAlertPosition)ResourceBlob.ReadInt32(26276)).Show();
            }
            // This runs after either outcome, so the grid is reloaded whether or not the status
            // was stored.
            RefreshGrids();
        }

        /// <summary>
        /// Updates the status of the selected NICS record and notifies the user.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ValidateAndNotify(object sender, EventArgs e)
        {
            //Set the Form4473No
            int Id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(26280)].Index].Cells[ResourceBlob.ReadInt32(26284)].Value);

            // This is the same call as in ValidateFields, but the note is an empty string and the
            // status code comes from a different ResourceBlob slot. The two handlers can therefore
            // store different statuses.
            if (dataAccess.UpdateNICSStatus(Id, ResourceBlob.ReadInt32(26288), "", DateTime.Now))
            {
                errorCount += ResourceBlob.ReadInt32(26292);
                Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(39735), Id.ToString(), StringTable.GetString(39754)), errorCount,
                    ResourceBlob.ReadInt32(26296), ResourceBlob.ReadInt32(26300), (eDesktopAlertColor)ResourceBlob.ReadInt32(26304), (eAlertPosition)ResourceBlob.ReadInt32(26308)).Show();
            }
            else
            {
                // The failure alert here uses its own StringTable texts, separate from those used
                // by ValidateFields.
                errorCount += ResourceBlob.ReadInt32(26312);
                Utilities.CreateDesktopAlert(string.Concat(StringTable.GetString(30970), Id.ToString(), StringTable.GetString(39819)), errorCount,
                    ResourceBlob.ReadInt32(26316), ResourceBlob.ReadInt32(26320), (eDesktopAlertColor)ResourceBlob.ReadInt32(26324), (eAlertPosition)ResourceBlob.ReadInt32(26328)).Show();
            }
            // The grids are reloaded after either outcome, as in the other two handlers.
            RefreshGrids();
        }
        #endregion
    }
    #endregion
}
