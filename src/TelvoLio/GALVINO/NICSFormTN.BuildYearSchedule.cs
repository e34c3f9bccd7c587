/*
 * Builds a one-column table of dates for the current year and for a second year offset from it by
 * a ResourceBlob value. Some rows are fixed month-and-day dates; others come from
 * NthWeekdayOfMonth. Every month, day, weekday, week number and offset is read from ResourceBlob
 * at a fixed position. Rows are added in pairs, current year first, and then one pass shifts rows
 * that land on a configured weekday or on Sunday.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using PdfExport;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormTN : OfficeForm
    {
        /// <summary>
        /// Returns 20 rows in insertion order, so the current-year date sits at each even index and
        /// the other year's date at the following odd index.
        /// </summary>
        private DataTable BuildYearSchedule()
        {
            DataTable oDT = new DataTable();
            oDT.Columns.Add("SpecialDate", typeof(DateTime));

            // Each week number is used by one pair of rows, except iThirdWeek, which two pairs
            // share, so changing one of these values moves dates in both years.
            int iFirstWeek = ResourceBlob.ReadInt32(40120);
            int iSecondWeek = ResourceBlob.ReadInt32(40124);
            int iThirdWeek = ResourceBlob.ReadInt32(40128);
            int iFourthWeek = ResourceBlob.ReadInt32(40132);
            int iLastWeek = ResourceBlob.ReadInt32(40136);

            int iYear = DateTime.Now.Year;
            int iNextYear = iYear + ResourceBlob.ReadInt32(40140);

            // The DateTime constructor throws ArgumentOutOfRangeException if a month or day read
            // here is invalid for that year, so one bad value stops the whole build.
            oDT.Rows.Add(new object[] { new DateTime(iYear, ResourceBlob.ReadInt32(40152), ResourceBlob.ReadInt32(40156)) });
            oDT.Rows.Add(new object[] { new DateTime(iNextYear, ResourceBlob.ReadInt32(40168), ResourceBlob.ReadInt32(40172)) });

            // Only the year and month of this constructed date affect the result, but the day read
            // for it must still be valid for the constructor.
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iYear, ResourceBlob.ReadInt32(40184), ResourceBlob.ReadInt32(40188)), (DayOfWeek)ResourceBlob.ReadInt32(40192), iThirdWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iNextYear, ResourceBlob.ReadInt32(40204), ResourceBlob.ReadInt32(40208)), (DayOfWeek)ResourceBlob.ReadInt32(40212), iThirdWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iYear, ResourceBlob.ReadInt32(40224), ResourceBlob.ReadInt32(40228)), (DayOfWeek)ResourceBlob.ReadInt32(40232), iThirdWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iNextYear, ResourceBlob.ReadInt32(40244), ResourceBlob.ReadInt32(40248)), (DayOfWeek)ResourceBlob.ReadInt32(40252), iThirdWeek) });

            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iYear, ResourceBlob.ReadInt32(40264), ResourceBlob.ReadInt32(40268)), (DayOfWeek)ResourceBlob.ReadInt32(40272), iLastWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iNextYear, ResourceBlob.ReadInt32(40284), ResourceBlob.ReadInt32(40288)), (DayOfWeek)ResourceBlob.ReadInt32(40292), iLastWeek) });

            oDT.Rows.Add(new object[] { new DateTime(iYear, ResourceBlob.ReadInt32(40304), ResourceBlob.ReadInt32(40308)) });
            oDT.Rows.Add(new object[] { new DateTime(iNextYear, ResourceBlob.ReadInt32(40320), ResourceBlob.ReadInt32(40324)) });

            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iYear, ResourceBlob.ReadInt32(40336), ResourceBlob.ReadInt32(40340)), (DayOfWeek)ResourceBlob.ReadInt32(40344), iFirstWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iNextYear, ResourceBlob.ReadInt32(40356), ResourceBlob.ReadInt32(40360)), (DayOfWeek)ResourceBlob.ReadInt32(40364), iFirstWeek) });

            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iYear, ResourceBlob.ReadInt32(40376), ResourceBlob.ReadInt32(40380)), (DayOfWeek)ResourceBlob.ReadInt32(40384), iSecondWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iNextYear, ResourceBlob.ReadInt32(40396), ResourceBlob.ReadInt32(40400)), (DayOfWeek)ResourceBlob.ReadInt32(40404), iSecondWeek) });

            oDT.Rows.Add(new object[] { new DateTime(iYear, ResourceBlob.ReadInt32(40416), ResourceBlob.ReadInt32(40420)) });
            oDT.Rows.Add(new object[] { new DateTime(iNextYear, ResourceBlob.ReadInt32(40432), ResourceBlob.ReadInt32(40436)) });

            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iYear, ResourceBlob.ReadInt32(40448), ResourceBlob.ReadInt32(40452)), (DayOfWeek)ResourceBlob.ReadInt32(40456), iFourthWeek) });
            oDT.Rows.Add(new object[] { NthWeekdayOfMonth(new DateTime(iNextYear, ResourceBlob.ReadInt32(40468), ResourceBlob.ReadInt32(40472)), (DayOfWeek)ResourceBlob.ReadInt32(40476), iFourthWeek) });

            oDT.Rows.Add(new object[] { new DateTime(iYear, ResourceBlob.ReadInt32(40488), ResourceBlob.ReadInt32(40492)) });
            oDT.Rows.Add(new object[] { new DateTime(iNextYear, ResourceBlob.ReadInt32(40504), ResourceBlob.ReadInt32(40508)) });

            // Rows are changed in place during enumeration; only cell values change and no rows
            // are added, so enumeration continues normally.
            foreach (DataRow dr in oDT.Rows)
            {
                // This check runs before the Sunday check, which reads the already shifted value,
                // so a date moved onto a Sunday here is shifted again below.
                if ((int)Convert.ToDateTime(dr["SpecialDate"]).DayOfWeek == ResourceBlob.ReadInt32(40512))
                {
                    dr["SpecialDate"] = Convert.ToDateTime(dr["SpecialDate"]).AddDays(ResourceBlob.ReadDouble(40516));
                }
                // Sunday is fixed in code, while the weekday tested above comes from the blob.
                if (Convert.ToDateTime(dr["SpecialDate"]).DayOfWeek == DayOfWeek.Sunday)
                {
                    dr["SpecialDate"] = Convert.ToDateTime(dr["SpecialDate"]).AddDays(ResourceBlob.ReadDouble(40524));
                }
            }
            oDT.Dispose();
            return oDT;
        }
        private static DateTime NthWeekdayOfMonth(DateTime beginDate, DayOfWeek day, int weekOfMonth)
        {
            // beginDate contributes only its year and month; the day is replaced by a value read
            // from the blob.
            DateTime firstOfMonth = new DateTime(beginDate.Year, beginDate.Month, ResourceBlob.ReadInt32(40532));
            int iOffset = ResourceBlob.ReadInt32(40536);
            // shiftedDate is used only for its DayOfWeek in the next step, and the multiplier and
            // addend read here set how day maps onto that weekday.
            DateTime shiftedDate = firstOfMonth.AddDays(ResourceBlob.ReadInt32(40540) * ((int)day + ResourceBlob.ReadInt32(40544)));
            // DayOfWeek runs from 0 (Sunday) to 6, so this day count is negative when iOffset is
            // smaller than that weekday, and newDate then falls before firstOfMonth.
            DateTime newDate = firstOfMonth.AddDays(iOffset - (int)shiftedDate.DayOfWeek);
            // Each step of weekOfMonth above the read base moves the result by the same read
            // number of days.
            newDate = newDate.AddDays((weekOfMonth - ResourceBlob.ReadInt32(40548)) * ResourceBlob.ReadInt32(40552));
            // If the jump carries newDate to or past firstOfMonth advanced by the read month
            // count, a read day count is added once; no further check follows.
            if (newDate >= firstOfMonth.AddMonths(ResourceBlob.ReadInt32(40556)))
            {
                newDate = newDate.AddDays(ResourceBlob.ReadDouble(40560));
            }

            return newDate;
        }
    }
}
