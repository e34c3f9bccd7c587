/*
 * Builds a one-column table of dates in pairs, one for the current year and one for a second year
 * that is offset from it by a stored value. Every month, day, weekday, occurrence and shift amount
 * is read from ResourceBlob at fixed offsets. Some pairs are fixed month-and-day dates, and the
 * others come from GetNthWeekdayOfMonth. After all rows are added, a pass moves dates that fall on
 * certain weekdays, and the table is then committed and returned.
 */
using System;
using System.Data;


using System.Windows.Forms;
using DevComponents.DotNetBar;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : OfficeForm
    {
        /// <summary>
        /// The rows are added in a fixed order, so each date always sits at the same row position.
        /// </summary>
        private DataTable BuildWeeklyScheduleTable()
        {
            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn("Date", typeof(System.DateTime));
            dt.Columns.Add(dc);

            int dow;

            // These occurrence counts are read once and shared by several date pairs that call
            // GetNthWeekdayOfMonth; occurrenceC serves two of those pairs.
            int occurrenceA = ResourceBlob.ReadInt32(14828);
            int occurrenceB = ResourceBlob.ReadInt32(14832);
            int occurrenceC = ResourceBlob.ReadInt32(14836);
            int occurrenceD = ResourceBlob.ReadInt32(14840);
            int occurrenceE = ResourceBlob.ReadInt32(14844);

            int currentYear = DateTime.Now.Year;
            // The second year of each pair is the current year plus this stored offset.
            int nextYear = currentYear + ResourceBlob.ReadInt32(14848);

            // If a stored month or day is invalid for its year, the DateTime constructor throws
            // ArgumentOutOfRangeException, and the table is never returned.
            dt.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(14860), ResourceBlob.ReadInt32(14864)));
            dt.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(14876), ResourceBlob.ReadInt32(14880)));

            // Each call passes the year and stored month as a starting date, plus a stored weekday
            // cast to DayOfWeek and an occurrence count, to pick a weekday within that month.
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(14892), ResourceBlob.ReadInt32(14896)), (DayOfWeek)ResourceBlob.ReadInt32(14900), occurrenceC));
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(14912), ResourceBlob.ReadInt32(14916)), (DayOfWeek)ResourceBlob.ReadInt32(14920), occurrenceC));

            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(14932), ResourceBlob.ReadInt32(14936)), (DayOfWeek)ResourceBlob.ReadInt32(14940), occurrenceC));
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(14952), ResourceBlob.ReadInt32(14956)), (DayOfWeek)ResourceBlob.ReadInt32(14960), occurrenceC));

            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(14972), ResourceBlob.ReadInt32(14976)), (DayOfWeek)ResourceBlob.ReadInt32(14980), occurrenceE));
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(14992), ResourceBlob.ReadInt32(14996)), (DayOfWeek)ResourceBlob.ReadInt32(15000), occurrenceE));

            dt.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(15012), ResourceBlob.ReadInt32(15016)));
            dt.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(15028), ResourceBlob.ReadInt32(15032)));

            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(15044), ResourceBlob.ReadInt32(15048)), (DayOfWeek)ResourceBlob.ReadInt32(15052), occurrenceA));
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(15064), ResourceBlob.ReadInt32(15068)), (DayOfWeek)ResourceBlob.ReadInt32(15072), occurrenceA));

            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(15084), ResourceBlob.ReadInt32(15088)), (DayOfWeek)ResourceBlob.ReadInt32(15092), occurrenceB));
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(15104), ResourceBlob.ReadInt32(15108)), (DayOfWeek)ResourceBlob.ReadInt32(15112), occurrenceB));

            dt.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(15124), ResourceBlob.ReadInt32(15128)));
            dt.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(15140), ResourceBlob.ReadInt32(15144)));

            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(currentYear, ResourceBlob.ReadInt32(15156), ResourceBlob.ReadInt32(15160)), (DayOfWeek)ResourceBlob.ReadInt32(15164), occurrenceD));
            dt.Rows.Add(GetNthWeekdayOfMonth(new DateTime(nextYear, ResourceBlob.ReadInt32(15176), ResourceBlob.ReadInt32(15180)), (DayOfWeek)ResourceBlob.ReadInt32(15184), occurrenceD));

            dt.Rows.Add(new DateTime(currentYear, ResourceBlob.ReadInt32(15196), ResourceBlob.ReadInt32(15200)));
            dt.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(15212), ResourceBlob.ReadInt32(15216)));

            // Changing a field value does not add or remove rows, so it is allowed inside this
            // foreach.
            foreach (DataRow r in dt.Rows)
            {
                // The first check compares the weekday's integer value with a stored weekday and
                // shifts the date by a stored number of days.
                dow = (int)r.Field<DateTime>("Date").DayOfWeek;
                if (dow == ResourceBlob.ReadInt32(15220))
                {
                    r.SetField<DateTime>("Date", r.Field<DateTime>("Date").AddDays(ResourceBlob.ReadDouble(15224)));
                }
                // The weekday is read again after the first shift, so a date moved onto Sunday by
                // that shift is still caught by the Sunday check.
                dow = (int)r.Field<DateTime>("Date").DayOfWeek;
                // DayOfWeek.Sunday has the value 0.
                if (dow == 0)
                {
                    r.SetField<DateTime>("Date", r.Field<DateTime>("Date").AddDays(ResourceBlob.ReadDouble(15232)));
                }
            }

            // Commits the added rows and their edits, so the returned rows report Unchanged
            // instead of Added.
            dt.AcceptChanges();

            return dt;
        }

        /// <summary>
        /// Builds an anchor date in the month of start, with a stored day number. It offsets that
        /// anchor using the requested weekday, then adds whole steps for each occurrence after a
        /// stored base.
        /// </summary>
        private static DateTime GetNthWeekdayOfMonth(DateTime start, DayOfWeek dow, int occurrence)
        {
            DateTime ret = default(DateTime);
            ret = new DateTime(start.Year, start.Month, ResourceBlob.ReadInt32(15240));
            int i = ResourceBlob.ReadInt32(15244);

            DateTime newDate = ret.AddDays(ResourceBlob.ReadInt32(15248) * ((int)dow + ResourceBlob.ReadInt32(15252)));

            // The day offset is the stored value i minus the integer weekday of newDate, so it
            // depends on the requested weekday only through newDate.
            DateTime result = ret.AddDays(i - (int)newDate.DayOfWeek);
            result = result.AddDays((occurrence - ResourceBlob.ReadInt32(15256)) * ResourceBlob.ReadInt32(15260));

            // If the occurrence steps carry the result past a stored number of months from the
            // anchor, a stored day adjustment is applied once.
            if (result >= ret.AddMonths(ResourceBlob.ReadInt32(15264)))
            {
                result = result.AddDays(ResourceBlob.ReadDouble(15268));
            }

            return result;
        }
    }
}
