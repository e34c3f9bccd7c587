/*
 * Runs two grid-driven actions on a form. Each takes a form id from a cell of the grid's selected
 * row, loads that form into currentForm through dataAccess, and saves it with TrySaveForm before
 * anything else. One action records a status-history entry and then updates the form's transfer
 * status. The other asks for confirmation and submits the form; depending on a setting, it first
 * adjusts the status or proceed date against the effective date and generates a PDF. Results raise
 * desktop alerts numbered by the shared alertCount field, and most paths end by reloading the
 * status list.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.GALVINO;
using TelvoLio.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using PdfExport;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormPA : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Saves the selected form, then inserts a status-history entry for it. The form's transfer
        /// status changes only when that insert succeeds, so a failed insert leaves the stored form
        /// as TrySaveForm left it.
        /// </summary>
        private void HandleNewRecordClick(object sender, EventArgs e)
        {
            // The row and column positions are read from ResourceBlob, and the cell value is
            // converted to an int form id.
            int intFormId = Convert.ToInt32(this.grid.Rows[this.grid.SelectedRows[ResourceBlob.ReadInt32(35612)].Index].Cells[ResourceBlob.ReadInt32(35616)].Value);
            this.currentForm = this.dataAccess.GetDetailForm(intFormId);
            // If saving fails, the handler raises an alert and returns without touching the status
            // history or reloading the status list.
            if (!this.TrySaveForm())
            {
                // Both handlers share alertCount and add to it before each alert, then pass the
                // new total to AlertNotification.
                this.alertCount += ResourceBlob.ReadInt32(35620);
                new AlertNotification(string.Concat(StringTable.GetString(38834), intFormId.ToString(), StringTable.GetString(31207)), this.alertCount, ResourceBlob.ReadInt32(35624), ResourceBlob.ReadInt32(35628), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35632), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35636)).Show();
                return;
            }
            if (this.dataAccess.InsertStatusHistory(intFormId, ResourceBlob.ReadInt32(35640), StringTable.GetString(38720), DateTime.Now))
            {
                this.alertCount += ResourceBlob.ReadInt32(35644);
                new AlertNotification(string.Concat(StringTable.GetString(38957), intFormId.ToString(), StringTable.GetString(31207)), this.alertCount, ResourceBlob.ReadInt32(35648), ResourceBlob.ReadInt32(35652), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35656), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35660)).Show();
                // TransferStatusId is set on the in-memory form and only then persisted with
                // UpdateForm.
                this.currentForm.TransferStatusId = ResourceBlob.ReadInt32(35664);
                this.dataAccess.UpdateForm(this.currentForm);
            }
            else
            {
                this.alertCount += ResourceBlob.ReadInt32(35668);
                new AlertNotification(string.Concat(StringTable.GetString(39028), intFormId.ToString(), StringTable.GetString(31207)), this.alertCount, ResourceBlob.ReadInt32(35672), ResourceBlob.ReadInt32(35676), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35680), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35684)).Show();
            }
            // Reached after either history outcome, so the list shows whatever was stored.
            this.LoadStatusList();
        }

        /// <summary>
        /// Saves the selected form and, once the user confirms, submits it.
        /// AppSettings.RequireProceedDateCheck picks the path. When it is false, the form is
        /// submitted as saved. When it is true, the status or proceed date is adjusted first, then
        /// the form is updated, reloaded and turned into a PDF before submission.
        /// </summary>
        private void HandleDateCheckClick(object sender, EventArgs e)
        {
            int intFormId = Convert.ToInt32(this.grid.Rows[this.grid.SelectedRows[ResourceBlob.ReadInt32(35688)].Index].Cells[ResourceBlob.ReadInt32(35692)].Value);
            this.currentForm = this.dataAccess.GetDetailForm(intFormId);
            if (!this.TrySaveForm())
            {
                this.alertCount += ResourceBlob.ReadInt32(35696);
                new AlertNotification(string.Concat(StringTable.GetString(31430), intFormId.ToString(), StringTable.GetString(31207)), this.alertCount, ResourceBlob.ReadInt32(35700), ResourceBlob.ReadInt32(35704), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35708), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35712)).Show();
                return;
            }
            if (!AppSettings.RequireProceedDateCheck())
            {
                // The prompt text is the selected row's cell value followed by a fixed string.
                // Only the DialogResult read from ResourceBlob counts as consent; any other answer
                // falls through to the status-list reload.
                if (MessageBox.Show(Convert.ToString(string.Concat(this.grid.Rows[this.grid.SelectedRows[ResourceBlob.ReadInt32(35716)].Index].Cells[ResourceBlob.ReadInt32(35720)].Value, StringTable.GetString(31551))), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(35724), (MessageBoxIcon)ResourceBlob.ReadInt32(35728), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(35732)) == (DialogResult)ResourceBlob.ReadInt32(35736))
                {
                    // On this path the form is submitted without calling UpdateForm or
                    // GeneratePdf.
                    if (this.dataAccess.SubmitForm(intFormId))
                    {
                        this.alertCount += ResourceBlob.ReadInt32(35740);
                        new AlertNotification(string.Concat(StringTable.GetString(31768), intFormId.ToString(), StringTable.GetString(31809)), this.alertCount, ResourceBlob.ReadInt32(35744), ResourceBlob.ReadInt32(35748), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35752), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35756)).Show();
                    }
                    else
                    {
                        this.alertCount += ResourceBlob.ReadInt32(35760);
                        new AlertNotification(string.Concat(StringTable.GetString(31922), intFormId.ToString(), StringTable.GetString(32033)), this.alertCount, ResourceBlob.ReadInt32(35764), ResourceBlob.ReadInt32(35768), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35772), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35776)).Show();
                    }
                }
            }
            else if (MessageBox.Show(Convert.ToString(string.Concat(this.grid.Rows[this.grid.SelectedRows[ResourceBlob.ReadInt32(35780)].Index].Cells[ResourceBlob.ReadInt32(35784)].Value, StringTable.GetString(31551))), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(35788), (MessageBoxIcon)ResourceBlob.ReadInt32(35792), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(35796)) == (DialogResult)ResourceBlob.ReadInt32(35800))
            {
                // Loads the form again from the selected row, replacing the copy loaded before
                // TrySaveForm.
                this.currentForm = this.dataAccess.GetDetailForm(Convert.ToInt32(this.grid.Rows[this.grid.SelectedRows[ResourceBlob.ReadInt32(35804)].Index].Cells[ResourceBlob.ReadInt32(35808)].Value));
                DateTime effectiveDate = this.currentForm.PAS_EffectiveDate;
                DateTime now = DateTime.Now;
                // now.Date is midnight today, so any effective date from today onward passes. An
                // effective date of today at 00:00 against a current time of 15:30 compares equal
                // and qualifies. A non-zero PAS_IsDisabled sends even a future date to the
                // proceed-date dialog.
                if (effectiveDate >= now.Date && this.currentForm.PAS_IsDisabled == 0)
                {
                    this.currentForm.PAS_Status = ResourceBlob.ReadInt32(35812);
                }
                else
                {
                    DateTime dateTime = default(DateTime);
                    // The chosen date is copied out inside the using block, before the dialog is
                    // disposed; cancelling or closing the dialog stops the submit.
                    using (ProceedDate proceedDate = new ProceedDate(StringTable.GetString(14835)))
                    {
                        DialogResult dialogResult = proceedDate.ShowDialog();
                        // Only Cancel stops here, after reloading the status list; any other
                        // result carries on with the chosen date.
                        if (dialogResult == DialogResult.Cancel)
                        {
                            this.LoadStatusList();
                            return;
                        }
                        dateTime = proceedDate.dateTimeInputProceed.Value;
                    }
                    // The same test is run against the chosen date. With a proceed date of the
                    // 10th, an effective date on the 10th or later and a PAS_IsProceedBlocked of 0
                    // only sets the status. Otherwise the proceed date, reason id and transfer
                    // status are recorded.
                    if (this.currentForm.PAS_EffectiveDate >= dateTime.Date && this.currentForm.PAS_IsProceedBlocked == 0)
                    {
                        this.currentForm.PAS_Status = ResourceBlob.ReadInt32(35816);
                    }
                    else
                    {
                        this.currentForm.PAS_ProceedDate = dateTime;
                        this.currentForm.PAS_ProceedReasonId = ResourceBlob.ReadInt32(35820);
                        this.currentForm.TransferStatusId = ResourceBlob.ReadInt32(35824);
                    }
                }
                bool flag = this.dataAccess.UpdateForm(this.currentForm);
                // Reloading after the update makes currentForm hold the stored record before
                // GeneratePdf and SubmitForm run.
                this.currentForm = this.dataAccess.GetDetailForm(intFormId);
                this.GeneratePdf();
                // Success and failure each raise their own alert, and both include the form id.
                if (this.dataAccess.SubmitForm(intFormId))
                {
                    this.alertCount += ResourceBlob.ReadInt32(35828);
                    new AlertNotification(string.Concat(StringTable.GetString(31768), intFormId.ToString(), StringTable.GetString(31809)), this.alertCount, ResourceBlob.ReadInt32(35832), ResourceBlob.ReadInt32(35836), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35840), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35844)).Show();
                }
                else
                {
                    this.alertCount += ResourceBlob.ReadInt32(35848);
                    new AlertNotification(string.Concat(StringTable.GetString(31922), intFormId.ToString(), StringTable.GetString(32033)), this.alertCount, ResourceBlob.ReadInt32(35852), ResourceBlob.ReadInt32(35856), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(35860), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(35864)).Show();
                }
            }
            // Runs after a submission, after a declined prompt, and on either settings path; only
            // a failed save or a cancelled dialog leaves earlier.
            this.LoadStatusList();
        }
    }
}
