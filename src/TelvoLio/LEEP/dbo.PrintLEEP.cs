/*
 * Builds a table of closing dates for the current and next year and moves any that fall on a
 * weekend to the nearest weekday. BuildHolidayTable adds fixed dates directly, gets nth-weekday
 * dates from GetNthWeekdayOfMonth, and then makes one weekend-adjustment pass.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
  public partial class NICSFormPA : OfficeForm
  {
    /// <summary>
    /// Each call reads DateTime.Now and adds twenty rows, one per rule per year.
    /// </summary>
    private DataTable BuildHolidayTable()
    {
      DataTable dataTable = new DataTable();
      dataTable.Columns.Add("dateClosed", typeof (DateTime));
      int first = 1;
      int second = 2;
      int third = 3;
      int fourth = 4;
      // A value of 5 gives the last occurrence in months that have only four of that weekday.
      int last = 5;
      DateTime now;
      int thisYear = (now = DateTime.Now).Year;
      int nextYear = thisYear + 1;
      dataTable.Rows.Add(new DateTime(thisYear, 1, 1));
      dataTable.Rows.Add(new DateTime(nextYear, 1, 1));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(thisYear, 1, 1), DayOfWeek.Monday, third));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(nextYear, 1, 1), DayOfWeek.Monday, third));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(thisYear, 2, 1), DayOfWeek.Monday, third));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(nextYear, 2, 1), DayOfWeek.Monday, third));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(thisYear, 5, 1), DayOfWeek.Monday, last));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(nextYear, 5, 1), DayOfWeek.Monday, last));
      dataTable.Rows.Add(new DateTime(thisYear, 7, 4));
      dataTable.Rows.Add(new DateTime(nextYear, 7, 4));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(thisYear, 9, 1), DayOfWeek.Monday, first));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(nextYear, 9, 1), DayOfWeek.Monday, first));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(thisYear, 10, 1), DayOfWeek.Monday, second));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(nextYear, 10, 1), DayOfWeek.Monday, second));
      dataTable.Rows.Add(new DateTime(thisYear, 11, 11));
      dataTable.Rows.Add(new DateTime(nextYear, 11, 11));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(thisYear, 11, 1), DayOfWeek.Thursday, fourth));
      dataTable.Rows.Add(NICSFormPA.GetNthWeekdayOfMonth(new DateTime(nextYear, 11, 1), DayOfWeek.Thursday, fourth));
      dataTable.Rows.Add(new DateTime(thisYear, 12, 25));
      dataTable.Rows.Add(new DateTime(nextYear, 12, 25));
      // A Saturday date moves back to Friday and a Sunday date moves forward to Monday. So a
      // Saturday January 1 of next year becomes December 31 of this year.
      foreach (DataRow originalRow in dataTable.Rows)
      {
        now = Convert.ToDateTime(originalRow["dateClosed"]);
        if (now.DayOfWeek == DayOfWeek.Saturday)
        {
          originalRow["dateClosed"] = Convert.ToDateTime(originalRow["dateClosed"]).AddDays(-1.0);
        }
        now = Convert.ToDateTime(originalRow["dateClosed"]);
        if (now.DayOfWeek == DayOfWeek.Sunday)
        {
          originalRow["dateClosed"] = Convert.ToDateTime(originalRow["dateClosed"]).AddDays(1.0);
        }
      }
      // Marks the adjusted rows as unchanged.
      dataTable.AcceptChanges();
      return dataTable;
    }

    /// <summary>
    /// Uses only the year and month of inDate.
    /// </summary>
    private static DateTime GetNthWeekdayOfMonth(DateTime inDate, DayOfWeek dayOfWeek, int nth)
    {
      DateTime firstOfMonth = new DateTime(inDate.Year, inDate.Month, 1);
      int lastOffset = 6;
      // Stepping back dayOfWeek+1 days makes 6 minus the shifted weekday equal the offset to the
      // first wanted weekday. For May 2024 and Monday, May 1 is a Wednesday and the shifted date
      // is April 29, a Monday (1). That gives 6-1=5 days, so May 6.
      DateTime shifted = firstOfMonth.AddDays(-1 * ((int) dayOfWeek + 1));
      DateTime dateTime = firstOfMonth.AddDays(lastOffset - (int) shifted.DayOfWeek);
      dateTime = dateTime.AddDays((nth - 1) * 7);
      // Steps back one week if the result overruns the month. For nth 5 in May 2024, June 3
      // becomes May 27.
      if (dateTime >= firstOfMonth.AddMonths(1))
      {
        dateTime = dateTime.AddDays(-7.0);
      }
      return dateTime;
    }
  }
}
