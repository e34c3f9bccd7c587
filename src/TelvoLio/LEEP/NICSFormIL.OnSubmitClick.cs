/*
 * Two grid button handlers run the check-and-record workflow for the row selected in dataGridView.
 * Each handler reads a record id from that row, loads it into the shared currentRecord field
 * through DataLogic.f4473_Load, and then runs checks and DataLogic writes. Each outcome is shown
 * as a desktop alert, and before every alert the errorCount field is raised and passed along with
 * it. OnSubmitClick confirms with the user, then records a proceed step, and on one path it saves,
 * prints and proceeds. OnRecheckClick works out an eligible date that skips weekends and listed
 * dates before it allows an update.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormIL : OfficeForm
    {
        /// <summary>
        /// A row must be selected when this runs, because the selected-row index lookup below
        /// throws on an empty selection.
        /// </summary>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            int recordId = Common.getIntValue(dataGridView.Rows[dataGridView.SelectedRows[ResourceBlob.ReadInt32(24820)].Index].Cells[ResourceBlob.ReadInt32(24824)].Value);
            // currentRecord is a shared field, so this reload replaces whatever record a previous
            // click left there.
            currentRecord = DataLogic.f4473_Load(dataAccess, recordId);
            // When RunNtnCheck fails, the handler alerts and returns at once, and this is the only
            // path that skips RefreshGrids.
            if (!RunNtnCheck())
            {
                errorCount += ResourceBlob.ReadInt32(24828);
                CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._39162, recordId.ToString(), FormsText._31207), errorCount,
                    ResourceBlob.ReadInt32(24832), ResourceBlob.ReadInt32(24836), (eDesktopAlertColor)ResourceBlob.ReadInt32(24840), (eAlertPosition)ResourceBlob.ReadInt32(24844)));
                return;
            }
            // The result of isProceedSelected chooses the flow: when false, a confirmed dialog
            // only calls f4473_NICSProceed; when true, a confirmed dialog also edits, saves and
            // prints the record first.
            if (!isProceedSelected())
            {
                // The prompt joins a cell value from the selected row with fixed text, and the
                // dialog result is cast to int and compared with a stored number.
                if ((int)MessageBox.Show(string.Concat(Convert.ToString(dataGridView.Rows[dataGridView.SelectedRows[ResourceBlob.ReadInt32(24848)].Index].Cells[ResourceBlob.ReadInt32(24852)].Value), FormsText._39289),
                    FormsText._31755, (MessageBoxButtons)ResourceBlob.ReadInt32(24856), (MessageBoxIcon)ResourceBlob.ReadInt32(24860),
                    (MessageBoxDefaultButton)ResourceBlob.ReadInt32(24864)) == ResourceBlob.ReadInt32(24868))
                {
                    // The bool returned by f4473_NICSProceed picks between the success and failure
                    // alert texts, and both include recordId.
                    if (DataLogic.f4473_NICSProceed(dataAccess, recordId))
                    {
                        errorCount += ResourceBlob.ReadInt32(24872);
                        CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._31768, recordId.ToString(), FormsText._39499), errorCount,
                            ResourceBlob.ReadInt32(24876), ResourceBlob.ReadInt32(24880), (eDesktopAlertColor)ResourceBlob.ReadInt32(24884), (eAlertPosition)ResourceBlob.ReadInt32(24888)));
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(24892);
                        CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._39618, recordId.ToString(), FormsText._32033), errorCount,
                            ResourceBlob.ReadInt32(24896), ResourceBlob.ReadInt32(24900), (eDesktopAlertColor)ResourceBlob.ReadInt32(24904), (eAlertPosition)ResourceBlob.ReadInt32(24908)));
                    }
                }
            }
            else if ((int)MessageBox.Show(string.Concat(Convert.ToString(dataGridView.Rows[dataGridView.SelectedRows[ResourceBlob.ReadInt32(24912)].Index].Cells[ResourceBlob.ReadInt32(24916)].Value), FormsText._39289),
                FormsText._31755, (MessageBoxButtons)ResourceBlob.ReadInt32(24920), (MessageBoxIcon)ResourceBlob.ReadInt32(24924),
                (MessageBoxDefaultButton)ResourceBlob.ReadInt32(24928)) == ResourceBlob.ReadInt32(24932))
            {
                // The record is loaded again here, so the field edits below start from stored
                // values rather than the copy loaded at the top.
                currentRecord = DataLogic.f4473_Load(dataAccess, recordId);
                DateTime dtmDateSuspended = Common.getDateTimeValue(currentRecord);
                DateTime now = DateTime.Now;
                // The comparison uses now.Date, which is midnight today. For example, a date of
                // yesterday 15:00 against now at today 09:00 is earlier, so with NICS_Lookup at 0
                // only NICS_Lookup changes. A date from earlier today is not earlier, so it sets
                // status and lookup date instead.
                if (dtmDateSuspended < now.Date && currentRecord.NICS_Lookup == 0)
                {
                    currentRecord.NICS_Lookup = ResourceBlob.ReadInt32(24936);
                }
                else
                {
                    currentRecord.NICS_Status = ResourceBlob.ReadInt32(24940);
                    currentRecord.NICS_Lookup_Date = DateTime.Now;
                }
                // The save runs before PrintForm4473 and f4473_NICSProceed, and those two calls
                // run whatever the save returns.
                bool ok = DataLogic.f4473_save(dataAccess, currentRecord);
                PrintForm4473();
                if (DataLogic.f4473_NICSProceed(dataAccess, recordId))
                {
                    errorCount += ResourceBlob.ReadInt32(24944);
                    CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._31768, recordId.ToString(), FormsText._39499), errorCount,
                        ResourceBlob.ReadInt32(24948), ResourceBlob.ReadInt32(24952), (eDesktopAlertColor)ResourceBlob.ReadInt32(24956), (eAlertPosition)ResourceBlob.ReadInt32(24960)));
                }
                else
                {
                    errorCount += ResourceBlob.ReadInt32(24964);
                    CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._39618, recordId.ToString(), FormsText._32033), errorCount,
                        ResourceBlob.ReadInt32(24968), ResourceBlob.ReadInt32(24972), (eDesktopAlertColor)ResourceBlob.ReadInt32(24976), (eAlertPosition)ResourceBlob.ReadInt32(24980)));
                }
            }
            RefreshGrids();
        }

        /// <summary>
        /// Computes an eligible date from the loaded record. If that date is still in the future,
        /// it only alerts. Otherwise it requires RunSignatureCheck and then records an update.
        /// </summary>
        private void OnRecheckClick(object sender, EventArgs e)
        {
            int recordId = Common.getIntValue(dataGridView.Rows[dataGridView.SelectedRows[ResourceBlob.ReadInt32(24984)].Index].Cells[ResourceBlob.ReadInt32(24988)].Value);
            currentRecord = DataLogic.f4473_Load(dataAccess, recordId);
            // The returned table is filtered once per loop pass, and any matching row counts as a
            // date to step past.
            DataTable holidays = BuildDateTable();
            DateTime eligibleDate = Common.getDateTimeValue(currentRecord);
            // The counter steps down between two stored bounds. Each pass first moves the date by
            // a stored offset, and weekend and table adjustments apply only on passes where day is
            // not zero.
            for (int day = ResourceBlob.ReadInt32(24992); day >= ResourceBlob.ReadInt32(25056); day -= ResourceBlob.ReadInt32(25052))
            {
                eligibleDate = eligibleDate.AddDays(ResourceBlob.ReadDouble(24996));
                if (day != 0)
                {
                    if ((int)eligibleDate.DayOfWeek == ResourceBlob.ReadInt32(25004))
                    {
                        eligibleDate = eligibleDate.AddDays(ResourceBlob.ReadDouble(25008));
                    }
                    if (eligibleDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        eligibleDate = eligibleDate.AddDays(ResourceBlob.ReadDouble(25016));
                    }
                    // The filter text embeds ToShortDateString, so the date format in the filter
                    // follows the current culture and must match how the table's dates compare.
                    if (holidays.Select(string.Format(FormsText._32183, eligibleDate.ToShortDateString())).Length != 0)
                    {
                        // After the date moves past a listed day, the weekend checks run again,
                        // since the shift can land on a weekend.
                        eligibleDate = eligibleDate.AddDays(ResourceBlob.ReadDouble(25024));
                        if ((int)eligibleDate.DayOfWeek == ResourceBlob.ReadInt32(25032))
                        {
                            eligibleDate = eligibleDate.AddDays(ResourceBlob.ReadDouble(25036));
                        }
                        if (eligibleDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            eligibleDate = eligibleDate.AddDays(ResourceBlob.ReadDouble(25044));
                        }
                    }
                }
            }
            // A date later than the current moment stops the recheck with an alert that shows that
            // date, and nothing is written.
            if (eligibleDate > DateTime.Now)
            {
                errorCount += ResourceBlob.ReadInt32(25060);
                CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Format(FormsText._32210, eligibleDate.ToShortDateString()), errorCount,
                    ResourceBlob.ReadInt32(25064), ResourceBlob.ReadInt32(25068), (eDesktopAlertColor)ResourceBlob.ReadInt32(25072), (eAlertPosition)ResourceBlob.ReadInt32(25076)));
            }
            else if (RunSignatureCheck())
            {
                // This reload happens before f4473_NICSUpdate runs, so the record saved below is
                // the copy loaded before the update.
                currentRecord = DataLogic.f4473_Load(dataAccess, recordId);
                // On success the handler alerts and then stamps the result value and date onto
                // currentRecord and saves it. On failure it only alerts.
                if (DataLogic.f4473_NICSUpdate(dataAccess, recordId, ResourceBlob.ReadInt32(25080), FormsText._31210, DateTime.Now))
                {
                    errorCount += ResourceBlob.ReadInt32(25084);
                    CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._31225, recordId.ToString(), FormsText._31207), errorCount,
                        ResourceBlob.ReadInt32(25088), ResourceBlob.ReadInt32(25092), (eDesktopAlertColor)ResourceBlob.ReadInt32(25096), (eAlertPosition)ResourceBlob.ReadInt32(25100)));
                    currentRecord.NICS_Result = ResourceBlob.ReadInt32(25104);
                    currentRecord.NICS_Result_Date = DateTime.Now;
                    bool ok = DataLogic.f4473_save(dataAccess, currentRecord);
                }
                else
                {
                    errorCount += ResourceBlob.ReadInt32(25108);
                    CommonLogic.DistAlert.ShowDesktopAlert(CommonLogic.DistAlert.CreateDesktopAlert(string.Concat(FormsText._31296, recordId.ToString(), FormsText._31207), errorCount,
                        ResourceBlob.ReadInt32(25112), ResourceBlob.ReadInt32(25116), (eDesktopAlertColor)ResourceBlob.ReadInt32(25120), (eAlertPosition)ResourceBlob.ReadInt32(25124)));
                }
            }
            // Every path through this handler ends here, including the future-date and failed
            // signature cases.
            RefreshGrids();
        }
    }
}
