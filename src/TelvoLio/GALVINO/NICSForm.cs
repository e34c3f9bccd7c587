/*
 * Reloads the form record for the selected grid row and computes a date 30 business days after its
 * submission. If that date is still ahead, it only warns. Otherwise, once signatures are captured,
 * it searches the NICS details, shows one of two alerts, stamps the transfer time and saves.
 * CalculateValidDate skips weekends and dates listed in BuildScheduleTable's holiday column.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.GALVINO;

public partial class NICSForm : OfficeForm
{
    private void boxStateRemat_CheckedChanged(object sender, EventArgs e)
    {
        // A null ID cell parses as 0; non-numeric text throws FormatException.
        var transId = int.Parse(
            detailGrid.Rows[detailGrid.CurrentCell.RowIndex].Cells[detailGrid.Columns["ID"].Index].Value?.ToString() ??
            "0");
        currentForm = DataAccess.GetF4473(dataAccess, transId);

        var validDate = CalculateValidDate(currentForm.F27DateSubmitted, 30);

        // The true case only shows a popup; nothing is saved.
        switch (validDate > DateTime.Now)
        {
            case true:
                // alertCount rises by 1000 before each popup and is passed to it.
                alertCount += 1000;
                NotificationPopupManager.CreateStandardPopup(
                    "This NICS might have expired. Please recheck and use the\nrefID: " +
                    validDate.ToShortDateString(), alertCount, 500, 6000, eDesktopAlertColor.Red,
                    eAlertPosition.TopRight).Show();
                break;

            default:
            {
                // Without captured signatures nothing is recorded as transferred.
                if (!CaptureSignatures())
                    break;
                if (DataAccess.SearchNICSDetailsRefID(dataAccess, transId, 30, "yyyy-MM-dd 23:59:59",
                        DateTime.Now))
                {
                    alertCount += 1000;
                    NotificationPopupManager.CreateStandardPopup(
                        "This NICS has expired. Please generate a new 4473 and new NICS\nrefID: " + transId +
                        "\n", alertCount, 500, 6000, eDesktopAlertColor.Red, eAlertPosition.TopRight).Show();
                    // Remat is set only when the search finds a match, and the Update below
                    // persists it.
                    currentForm.Remat = 1;
                }
                else
                {
                    alertCount += 1000;
                    NotificationPopupManager.CreateStandardPopup(
                        "This NICS has expired and hasn\'t been found in the database yet.\nPlease run the NICS tool, get a new NICS, create a new 4473 from the 4473_Maker, and try tagging as Remat again.\nrefID: " +
                        transId + "\n", alertCount, 500, 6000, eDesktopAlertColor.Red,
                        eAlertPosition.TopRight).Show();
                }

                // This stamp and save run once the signatures were captured, whichever alert was shown.
                var f4473 = currentForm;
                var value = DateTime.Now;
                // DateTime.ToString uses the current culture's format.
                f4473.F99DateTimeTransferToBhanger = value.ToString();
                DataAccess.Update(dataAccess, currentForm);
                break;
            }
        }

        // Runs on every path, including the early break when signatures aren't captured.
        RefreshStatusGrids();
    }

    private DateTime CalculateValidDate(DateTime startDate, int add)
    {
        var table = BuildScheduleTable();
        var dateTime = startDate;
        // Each of add steps moves forward at least one day. For example, a Friday start with add 1
        // reaches Saturday, then jumps to Monday, or to Tuesday if Monday is a listed holiday.
        for (var i = add; i >= 1;)
        {
            dateTime = dateTime.AddDays(1.0);
            if (i != 0)
            {
                if (dateTime.DayOfWeek == DayOfWeek.Saturday)
                    dateTime = dateTime.AddDays(2.0);
                if (dateTime.DayOfWeek == DayOfWeek.Sunday)
                    dateTime = dateTime.AddDays(1.0);
                // Matching is by short-date text, so holidays must be stored in the current
                // culture's short format. Only one holiday is skipped per step.
                if (table.Select("holiday = '" + dateTime.ToShortDateString() + "'").Length != 0)
                {
                    dateTime = dateTime.AddDays(1.0);
                    if (dateTime.DayOfWeek == DayOfWeek.Saturday) dateTime = dateTime.AddDays(2.0);
                    if (dateTime.DayOfWeek == DayOfWeek.Sunday) dateTime = dateTime.AddDays(1.0);
                }
            }

            i--;
        }

        // With add of zero or less, startDate comes back unchanged.
        return dateTime;
    }
}
