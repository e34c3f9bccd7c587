/*
 * Builds a one-column DataTable of dates from the current year and integers read from ResourceBlob
 * at fixed offsets. BuildCalendarTable adds twenty rows in ten pairs, each pair holding one row
 * for the current year and one for a year offset by a blob value. Four pairs are fixed
 * month-and-day dates, and six come from NthWeekdayOfMonth with a blob weekday and one of five
 * blob ordinals. A pass over the rows then moves dates that land on Sunday or on a blob-given
 * weekday, and AcceptChanges clears pending row state before the table is returned.
 */
using System;
using System.Collections;
using System.Data;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : DevComponents.DotNetBar.OfficeForm
    {
        private DataTable BuildCalendarTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("FF_Month", typeof(DateTime));
            // Five week ordinals are read once and reused as the weekOfMonth argument to
            // NthWeekdayOfMonth: weekOrdinal3 serves two rule pairs and each of the others serves
            // one pair.
            int weekOrdinal1 = ResourceBlob.ReadInt32(44268);
            int weekOrdinal2 = ResourceBlob.ReadInt32(44272);
            int weekOrdinal3 = ResourceBlob.ReadInt32(44276);
            int weekOrdinal4 = ResourceBlob.ReadInt32(44280);
            int weekOrdinal5 = ResourceBlob.ReadInt32(44284);
            // DateTime.Now is local time, so the year follows the machine clock and time zone. It
            // is read once, so every row uses the same year even if the call runs across a year
            // change.
            DateTime now = DateTime.Now;
            int thisYear = now.Year;
            // nextYear is thisYear plus a blob value; each rule below is added once with thisYear
            // and once with nextYear.
            int nextYear = thisYear + ResourceBlob.ReadInt32(44288);

            // Each row is an object array whose length and filled index are read from the blob;
            // Rows.Add maps array positions to columns in order, and other slots stay null. The
            // DateTime constructor throws if the blob month and day are not a valid date in that
            // year.
            object[] monthCalData = new object[ResourceBlob.ReadInt32(44292)];
            monthCalData[ResourceBlob.ReadInt32(44296)] = new DateTime(thisYear, ResourceBlob.ReadInt32(44300), ResourceBlob.ReadInt32(44304));
            dataTable.Rows.Add(monthCalData);

            object[] nextMonthData = new object[ResourceBlob.ReadInt32(44308)];
            nextMonthData[ResourceBlob.ReadInt32(44312)] = new DateTime(nextYear, ResourceBlob.ReadInt32(44316), ResourceBlob.ReadInt32(44320));
            dataTable.Rows.Add(nextMonthData);

            object[] prevMonthDate = new object[ResourceBlob.ReadInt32(44324)];
            // NthWeekdayOfMonth uses only the year and month of the date passed here, rebuilding
            // the day from the blob.
            prevMonthDate[ResourceBlob.ReadInt32(44328)] = NthWeekdayOfMonth(new DateTime(thisYear, ResourceBlob.ReadInt32(44332), ResourceBlob.ReadInt32(44336)),
                (DayOfWeek)ResourceBlob.ReadInt32(44340), weekOrdinal3);
            dataTable.Rows.Add(prevMonthDate);

            object[] prevMonthData = new object[ResourceBlob.ReadInt32(44344)];
            prevMonthData[ResourceBlob.ReadInt32(44348)] = NthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(44352), ResourceBlob.ReadInt32(44356)),
                (DayOfWeek)ResourceBlob.ReadInt32(44360), weekOrdinal3);
            dataTable.Rows.Add(prevMonthData);

            object[] currentMonthData = new object[ResourceBlob.ReadInt32(44364)];
            currentMonthData[ResourceBlob.ReadInt32(44368)] = NthWeekdayOfMonth(new DateTime(thisYear, ResourceBlob.ReadInt32(44372), ResourceBlob.ReadInt32(44376)),
                (DayOfWeek)ResourceBlob.ReadInt32(44380), weekOrdinal3);
            dataTable.Rows.Add(currentMonthData);

            object[] result1Data = new object[ResourceBlob.ReadInt32(44384)];
            result1Data[ResourceBlob.ReadInt32(44388)] = NthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(44392), ResourceBlob.ReadInt32(44396)),
                (DayOfWeek)ResourceBlob.ReadInt32(44400), weekOrdinal3);
            dataTable.Rows.Add(result1Data);

            object[] nextMonthDate = new object[ResourceBlob.ReadInt32(44404)];
            nextMonthDate[ResourceBlob.ReadInt32(44408)] = NthWeekdayOfMonth(new DateTime(thisYear, ResourceBlob.ReadInt32(44412), ResourceBlob.ReadInt32(44416)),
                (DayOfWeek)ResourceBlob.ReadInt32(44420), weekOrdinal5);
            dataTable.Rows.Add(nextMonthDate);

            object[] data = new object[ResourceBlob.ReadInt32(44424)];
            data[ResourceBlob.ReadInt32(44428)] = NthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(44432), ResourceBlob.ReadInt32(44436)),
                (DayOfWeek)ResourceBlob.ReadInt32(44440), weekOrdinal5);
            dataTable.Rows.Add(data);

            object[] returnValue = new object[ResourceBlob.ReadInt32(44444)];
            returnValue[ResourceBlob.ReadInt32(44448)] = new DateTime(thisYear, ResourceBlob.ReadInt32(44452), ResourceBlob.ReadInt32(44456));
            dataTable.Rows.Add(returnValue);

            object[] innerReturnValue = new object[ResourceBlob.ReadInt32(44460)];
            innerReturnValue[ResourceBlob.ReadInt32(44464)] = new DateTime(nextYear, ResourceBlob.ReadInt32(44468), ResourceBlob.ReadInt32(44472));
            dataTable.Rows.Add(innerReturnValue);

            object[] nextMonthDataArray = new object[ResourceBlob.ReadInt32(44476)];
            nextMonthDataArray[ResourceBlob.ReadInt32(44480)] = NthWeekdayOfMonth(new DateTime(thisYear, ResourceBlob.ReadInt32(44484), ResourceBlob.ReadInt32(44488)),
                (DayOfWeek)ResourceBlob.ReadInt32(44492), weekOrdinal1);
            dataTable.Rows.Add(nextMonthDataArray);

            object[] thirdMonthData = new object[ResourceBlob.ReadInt32(44496)];
            thirdMonthData[ResourceBlob.ReadInt32(44500)] = NthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(44504), ResourceBlob.ReadInt32(44508)),
                (DayOfWeek)ResourceBlob.ReadInt32(44512), weekOrdinal1);
            dataTable.Rows.Add(thirdMonthData);

            object[] nextMonthPreviousMonthData = new object[ResourceBlob.ReadInt32(44516)];
            nextMonthPreviousMonthData[ResourceBlob.ReadInt32(44520)] = NthWeekdayOfMonth(new DateTime(thisYear, ResourceBlob.ReadInt32(44524), ResourceBlob.ReadInt32(44528)),
                (DayOfWeek)ResourceBlob.ReadInt32(44532), weekOrdinal2);
            dataTable.Rows.Add(nextMonthPreviousMonthData);

            object[] thirdMonthNextMonthData = new object[ResourceBlob.ReadInt32(44536)];
            thirdMonthNextMonthData[ResourceBlob.ReadInt32(44540)] = NthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(44544), ResourceBlob.ReadInt32(44548)),
                (DayOfWeek)ResourceBlob.ReadInt32(44552), weekOrdinal2);
            dataTable.Rows.Add(thirdMonthNextMonthData);

            object[] monthCalendarBodyData = new object[ResourceBlob.ReadInt32(44556)];
            monthCalendarBodyData[ResourceBlob.ReadInt32(44560)] = new DateTime(thisYear, ResourceBlob.ReadInt32(44564), ResourceBlob.ReadInt32(44568));
            dataTable.Rows.Add(monthCalendarBodyData);

            object[] calBodyData = new object[ResourceBlob.ReadInt32(44572)];
            calBodyData[ResourceBlob.ReadInt32(44576)] = new DateTime(nextYear, ResourceBlob.ReadInt32(44580), ResourceBlob.ReadInt32(44584));
            dataTable.Rows.Add(calBodyData);

            object[] monthRowData = new object[ResourceBlob.ReadInt32(44588)];
            monthRowData[ResourceBlob.ReadInt32(44592)] = NthWeekdayOfMonth(new DateTime(thisYear, ResourceBlob.ReadInt32(44596), ResourceBlob.ReadInt32(44600)),
                (DayOfWeek)ResourceBlob.ReadInt32(44604), weekOrdinal4);
            dataTable.Rows.Add(monthRowData);

            object[] nextMonthRowData = new object[ResourceBlob.ReadInt32(44608)];
            nextMonthRowData[ResourceBlob.ReadInt32(44612)] = NthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(44616), ResourceBlob.ReadInt32(44620)),
                (DayOfWeek)ResourceBlob.ReadInt32(44624), weekOrdinal4);
            dataTable.Rows.Add(nextMonthRowData);

            object[] monthData = new object[ResourceBlob.ReadInt32(44628)];
            monthData[ResourceBlob.ReadInt32(44632)] = new DateTime(thisYear, ResourceBlob.ReadInt32(44636), ResourceBlob.ReadInt32(44640));
            dataTable.Rows.Add(monthData);

            object[] newRowData = new object[ResourceBlob.ReadInt32(44644)];
            newRowData[ResourceBlob.ReadInt32(44648)] = new DateTime(nextYear, ResourceBlob.ReadInt32(44652), ResourceBlob.ReadInt32(44656));
            dataTable.Rows.Add(newRowData);

            // The loop only rewrites FF_Month values and never adds or removes rows, so assigning
            // to rows while enumerating them leaves the collection unchanged.
            IEnumerator monthRows = dataTable.Rows.GetEnumerator();
            try
            {
                while (monthRows.MoveNext())
                {
                    DataRow monthRow = (DataRow)monthRows.Current;
                    DateTime rowDate = (DateTime)monthRow["FF_Month"];
                    // DayOfWeek casts to 0 for Sunday through 6 for Saturday; a date on the
                    // blob-given weekday is shifted by a blob day count.
                    if ((int)rowDate.DayOfWeek == ResourceBlob.ReadInt32(44660))
                    {
                        rowDate = (DateTime)monthRow["FF_Month"];
                        monthRow["FF_Month"] = rowDate.AddDays(ResourceBlob.ReadDouble(44664));
                    }

                    // The value is reread after the first shift, so a date that the first shift
                    // moved onto a Sunday is shifted again here.
                    rowDate = (DateTime)monthRow["FF_Month"];
                    if (rowDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        rowDate = (DateTime)monthRow["FF_Month"];
                        monthRow["FF_Month"] = rowDate.AddDays(ResourceBlob.ReadDouble(44672));
                    }
                }
            }
            finally
            {
                // Disposes the enumerator when it implements IDisposable, as foreach would, and
                // this runs even if a cast inside the loop throws.
                if (monthRows is IDisposable disposable)
                {
                    disposable.Dispose();
                }
            }

            // Rows.Add leaves each row in the Added state; AcceptChanges marks them all Unchanged,
            // so GetChanges returns nothing and the adjusted dates become the rows' original
            // values.
            dataTable.AcceptChanges();
            return dataTable;
        }

        /// <summary>
        /// Only the Year and Month of myDate are used. firstDayOfWeek is used as its 0 to 6 number
        /// and weekOfMonth as a multiplier of a day count; neither argument is range-checked, so an
        /// unexpected ordinal can move the result out of the month before the final boundary check.
        /// </summary>
        private static DateTime NthWeekdayOfMonth(DateTime myDate, DayOfWeek firstDayOfWeek, int weekOfMonth)
        {
            // newDate is the anchor day in the requested month, taken from a blob day number;
            // every later step is an offset from it.
            DateTime newDate = new DateTime(myDate.Year, myDate.Month, ResourceBlob.ReadInt32(44680));
            int day = ResourceBlob.ReadInt32(44684);
            // calDay matters only for its DayOfWeek: the anchor moved by a blob multiple of the
            // shifted weekday number, which the next line uses to align calendarDay to a weekday
            // derived from firstDayOfWeek.
            DateTime calDay = newDate.AddDays(ResourceBlob.ReadInt32(44688) * ((int)firstDayOfWeek + ResourceBlob.ReadInt32(44692)));
            // day minus calDay's weekday number gives the shift from the anchor, which can be
            // negative and land before newDate.
            DateTime calendarDay = newDate.AddDays(day - (int)calDay.DayOfWeek);
            // Each step of weekOfMonth above a blob base moves the result by a fixed blob day
            // count, so ordinals differing by one give dates that same count apart.
            calendarDay = calendarDay.AddDays((weekOfMonth - ResourceBlob.ReadInt32(44696)) * ResourceBlob.ReadInt32(44700));
            // A result on or after the date a blob number of months past the anchor is moved by a
            // blob day count; the comparison is inclusive, so a date exactly on that boundary also
            // moves.
            if (calendarDay >= newDate.AddMonths(ResourceBlob.ReadInt32(44704)))
            {
                calendarDay = calendarDay.AddDays(ResourceBlob.ReadDouble(44708));
            }

            return calendarDay;
        }
    }
}
