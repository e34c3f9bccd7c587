/*
 * Builds a one-column DataTable of dates for the current and next year, some fixed month/day dates
 * and some computed by GetNthWeekday as the nth weekday of a month. Weekend dates are then moved
 * to the following Monday, and the table is returned with its changes accepted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.LEEP {
    public partial class NICSFormVA : OfficeForm {
        DataTable BuildScheduleTable() {
            DataTable dtCalendar = new DataTable();
            DataColumn dc = dtCalendar.Columns.Add("DateTime", typeof(System.DateTime));

            //Occurrence of a weekday within the month
            int First = 1, Second = 2, Third = 3, Fourth = 4, Fifth = 5;

            //Current year and next year
            int year, year2;
            // Both years come from one DateTime.Now read, so year2 is always exactly one more than
            // year.
            DateTime now = DateTime.Now;
            year = now.Year;
            year2 = year + 1;
            DataRowCollection Rows = dtCalendar.Rows;
            Rows.Add(new DateTime(year, 1, 1));
            Rows.Add(new DateTime(year2, 1, 1));

            //Fill dates for upcoming 2 years
            Rows.Add(GetNthWeekday(new DateTime(year, 1, 1), DayOfWeek.Monday, Third));
            Rows.Add(GetNthWeekday(new DateTime(year2, 1, 1), DayOfWeek.Monday, Third));
            Rows.Add(GetNthWeekday(new DateTime(year, 2, 1), DayOfWeek.Monday, Third));
            Rows.Add(GetNthWeekday(new DateTime(year2, 2, 1), DayOfWeek.Monday, Third));
            // Fifth depends on GetNthWeekday stepping back a week when May has only four Mondays,
            // so this yields the last Monday of May.
            Rows.Add(GetNthWeekday(new DateTime(year, 5, 1), DayOfWeek.Monday, Fifth));
            Rows.Add(GetNthWeekday(new DateTime(year2, 5, 1), DayOfWeek.Monday, Fifth));
            Rows.Add(new DateTime(year, 7, 4));
            Rows.Add(new DateTime(year2, 7, 4));
            Rows.Add(GetNthWeekday(new DateTime(year, 9, 1), DayOfWeek.Monday, First));
            Rows.Add(GetNthWeekday(new DateTime(year2, 9, 1), DayOfWeek.Monday, First));
            Rows.Add(GetNthWeekday(new DateTime(year, 10, 1), DayOfWeek.Monday, Second));
            Rows.Add(GetNthWeekday(new DateTime(year2, 10, 1), DayOfWeek.Monday, Second));
            Rows.Add(new DateTime(year, 11, 11));
            Rows.Add(new DateTime(year2, 11, 11));
            Rows.Add(GetNthWeekday(new DateTime(year, 11, 1), DayOfWeek.Thursday, Fourth));
            Rows.Add(GetNthWeekday(new DateTime(year2, 11, 1), DayOfWeek.Thursday, Fourth));
            Rows.Add(new DateTime(year, 12, 25));
            Rows.Add(new DateTime(year2, 12, 25));

            // d is read before any change, so each row shifts at most once: Sunday (0) gets one
            // day and Saturday (6) gets two, and both land on Monday.
            foreach (DataRow dr in dtCalendar.Rows) {
                DateTime d = Convert.ToDateTime(dr[0]);
                if (d.DayOfWeek == 0) dr[0] = ((DateTime)(dr[0])).AddDays(1);
                if (((int)d.DayOfWeek) == 6) dr[0] = ((DateTime)(dr[0])).AddDays(2);
            }
            // Marks the shifted rows as unchanged so the table reports no pending edits.
            dtCalendar.AcceptChanges();
            return dtCalendar;
        }

        private static DateTime GetNthWeekday(DateTime month, DayOfWeek desiredDay, int nth) {
            DateTime dt = new DateTime(month.Year, month.Month, 1);
            int daysToSaturday = 6;
            // Example for Monday (1) when the 1st is a Wednesday: shifted is the Monday two days
            // earlier, so the offset is 6 - 1 = 5 and the first Monday is the 6th.
            DateTime shifted = dt.AddDays(-1 * ((int)desiredDay + 1));
            DateTime dateValue = dt.AddDays(daysToSaturday - (int)shifted.DayOfWeek); //first occurance of the desired day
            dateValue = dateValue.AddDays((nth - 1) * 7); //find nth occurance thereof
            // Stepping back one week turns an nth past month end into the last occurrence: first
            // Monday the 6th plus 28 days in a 31-day month gives the 3rd of the next month, which
            // becomes the 27th.
            if (dateValue.Month != month.Month) dateValue = dateValue.AddDays(-7);
            return dateValue;
        }

    }
}
