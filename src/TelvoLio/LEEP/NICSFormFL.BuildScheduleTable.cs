/*
 * Builds a one-column table of dates for the current year and for a second year offset from it,
 * with the month, day, weekday, week-index and day-shift values read from ResourceBlob at fixed
 * positions. BuildScheduleTable adds rows in pairs. Each row is either a fixed month-and-day date
 * or a date computed by NthWeekdayOfMonth from a weekday and a week index. After that, any row
 * falling on a given weekday or on Sunday is shifted.
 */
#region using directives

using System;
using System.Data;
using DevComponents.DotNetBar;
using PdfExport;

#endregion

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : OfficeForm
    {
        /// <summary>
        /// Each pair of rows uses separate blob positions for the first and second year, so the two
        /// dates of a pair need not share a month or day. The returned table has had AcceptChanges
        /// called, so every row is in the Unchanged state.
        /// </summary>
        private DataTable BuildScheduleTable() 
        { 
            DataTable theTable = new DataTable();
            theTable.Columns.Add("AppDate", typeof(DateTime));
            // The week indices are read once and passed as the theDay argument. weekIndex3 is
            // shared by two pairs of rows, and each of the others serves one pair.
            int weekIndex1 = ResourceBlob.ReadInt32(22392);
            int weekIndex2 = ResourceBlob.ReadInt32(22396);
            int weekIndex3 = ResourceBlob.ReadInt32(22400);
            int weekIndex4 = ResourceBlob.ReadInt32(22404);
            int weekIndex5 = ResourceBlob.ReadInt32(22408);
            int currentYear;
            int secondYear;
            // DateTime.Now is read only once, so every row takes its year from the same local
            // clock value even if the method runs across a change of year.
            DateTime now = DateTime.Now;
            currentYear = now.Year;
            secondYear = currentYear + ResourceBlob.ReadInt32(22412);

            // The DateTime constructor throws ArgumentOutOfRangeException when the read month or
            // day is invalid for that year, and this aborts the whole build.
            theTable.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(22424), ResourceBlob.ReadInt32(22428)));
            theTable.Rows.Add(new DateTime(secondYear, ResourceBlob.ReadInt32(22440), ResourceBlob.ReadInt32(22444)));

            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(22456), ResourceBlob.ReadInt32(22460)), (DayOfWeek)ResourceBlob.ReadInt32(22464), weekIndex3));
            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(secondYear, ResourceBlob.ReadInt32(22476), ResourceBlob.ReadInt32(22480)), (DayOfWeek)ResourceBlob.ReadInt32(22484), weekIndex3));

            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(22496), ResourceBlob.ReadInt32(22500)), (DayOfWeek)ResourceBlob.ReadInt32(22504), weekIndex3));
            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(secondYear, ResourceBlob.ReadInt32(22516), ResourceBlob.ReadInt32(22520)), (DayOfWeek)ResourceBlob.ReadInt32(22524), weekIndex3));

            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(22536), ResourceBlob.ReadInt32(22540)), (DayOfWeek)ResourceBlob.ReadInt32(22544), weekIndex5));
            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(secondYear, ResourceBlob.ReadInt32(22556), ResourceBlob.ReadInt32(22560)), (DayOfWeek)ResourceBlob.ReadInt32(22564), weekIndex5));

            theTable.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(22576), ResourceBlob.ReadInt32(22580)));
            theTable.Rows.Add(new DateTime(secondYear, ResourceBlob.ReadInt32(22592), ResourceBlob.ReadInt32(22596)));

            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(22608), ResourceBlob.ReadInt32(22612)), (DayOfWeek)ResourceBlob.ReadInt32(22616), weekIndex1));
            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(secondYear, ResourceBlob.ReadInt32(22628), ResourceBlob.ReadInt32(22632)), (DayOfWeek)ResourceBlob.ReadInt32(22636), weekIndex1));

            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(22648), ResourceBlob.ReadInt32(22652)), (DayOfWeek)ResourceBlob.ReadInt32(22656), weekIndex2));
            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(secondYear, ResourceBlob.ReadInt32(22668), ResourceBlob.ReadInt32(22672)), (DayOfWeek)ResourceBlob.ReadInt32(22676), weekIndex2));

            theTable.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(22688), ResourceBlob.ReadInt32(22692)));
            theTable.Rows.Add(new DateTime(secondYear, ResourceBlob.ReadInt32(22704), ResourceBlob.ReadInt32(22708)));

            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(22720), ResourceBlob.ReadInt32(22724)), (DayOfWeek)ResourceBlob.ReadInt32(22728), weekIndex4));
            theTable.Rows.Add(NthWeekdayOfMonth(new DateTime(secondYear, ResourceBlob.ReadInt32(22740), ResourceBlob.ReadInt32(22744)), (DayOfWeek)ResourceBlob.ReadInt32(22748), weekIndex4));

            theTable.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(22760), ResourceBlob.ReadInt32(22764)));
            theTable.Rows.Add(new DateTime(secondYear, ResourceBlob.ReadInt32(22776), ResourceBlob.ReadInt32(22780)));


            // The loop only assigns field values and adds or removes no rows, so editing while
            // enumerating Rows is permitted. The two checks run in sequence, so a date moved by
            // the first check is then tested for Sunday. Any shift may carry a date into a
            // neighbouring month or year.
            foreach(DataRow theRow in theTable.Rows)
            {
                if((int)Convert.ToDateTime(theRow["AppDate"]).DayOfWeek == ResourceBlob.ReadInt32(22784))
                    theRow["AppDate"] = Convert.ToDateTime(theRow["AppDate"]).AddDays(ResourceBlob.ReadDouble(22788));

                // DayOfWeek value 0 is Sunday.
                if (Convert.ToDateTime(theRow["AppDate"]).DayOfWeek == 0)
                    theRow["AppDate"] = Convert.ToDateTime(theRow["AppDate"]).AddDays(ResourceBlob.ReadDouble(22796));
            }

            theTable.AcceptChanges();
            return theTable;
        }

        /// <summary>
        /// Keeps the year and month of theDate, drops its day, and anchors on theNewDate, a day of
        /// that month taken from the blob. probeDate supplies only a weekday, which decides how far
        /// resultDate moves from theNewDate. The computation then adds theDay, less a blob value,
        /// times another blob value, in days.
        /// </summary>
        private static DateTime NthWeekdayOfMonth(DateTime theDate, DayOfWeek dayOfWeek, int theDay) 
        {
            DateTime theNewDate = new DateTime(theDate.Year, theDate.Month, ResourceBlob.ReadInt32(22804));

            int dayOffset = ResourceBlob.ReadInt32(22808);
            DateTime probeDate = theNewDate.AddDays(ResourceBlob.ReadInt32(22812) * ((int)dayOfWeek + ResourceBlob.ReadInt32(22816)));
            DateTime resultDate = theNewDate.AddDays(dayOffset - (int)probeDate.DayOfWeek);
            resultDate = resultDate.AddDays((theDay - ResourceBlob.ReadInt32(22820)) * ResourceBlob.ReadInt32(22824));
            
            // The comparison is inclusive. A computed date that reaches theNewDate moved by a blob
            // number of months is shifted again by a blob number of days.
            if (resultDate >= theNewDate.AddMonths(ResourceBlob.ReadInt32(22828)))
            {
                resultDate = resultDate.AddDays(ResourceBlob.ReadDouble(22832));
            }
            return resultDate;
        }
    }
}
