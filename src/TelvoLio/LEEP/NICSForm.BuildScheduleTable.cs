/*
 * Builds a one-column DataTable of appointment dates for the current year and the year after, with
 * every month, day, weekday, ordinal and shift amount read as numbers from ResourceBlob at fixed
 * offsets. BuildScheduleTable adds each date either as a fixed month and day or through
 * NthDayOfWeek, then shifts some dates by weekday in a single pass. It commits those edits before
 * returning the table.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Windows.Forms;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : DevComponents.DotNetBar.OfficeForm
    {
        // Builds the table of scheduled dates for the current year and
        // the following year.
        private DataTable BuildScheduleTable()
        {
            // Create a DataTable called NICSAppointments with a single
            // DateTime column.
            DataTable NICSAppointments = new DataTable();
            // The same Strings.Schedule.Date key names the column and is used for every later read
            // and write of a row, so renaming it in one place only would break the loop.
            NICSAppointments.Columns.Add(Strings.Schedule.Date, typeof(DateTime));

            // Week ordinals used for the floating dates.
            int OrdinalA = ResourceBlob.ReadInt32(31192);
            // Each ordinal is later passed unchanged as monthOrdinal to NthDayOfWeek, and OrdinalC
            // is shared by three pairs of dates.
            int OrdinalB = ResourceBlob.ReadInt32(31196);
            int OrdinalC = ResourceBlob.ReadInt32(31200);
            int OrdinalD = ResourceBlob.ReadInt32(31204);
            int OrdinalE = ResourceBlob.ReadInt32(31208);

            // Get the current year and the following year.
            DateTime Today = DateTime.Now;
            int CurrentYear = Today.Year;
            // The year gap comes from the blob rather than being a literal, so NextYear is
            // CurrentYear plus whatever that stored value is.
            int NextYear = CurrentYear + ResourceBlob.ReadInt32(31212);

            // Populate the DataTable with the fixed and floating dates
            // of both years.
            NICSAppointments.Rows.Add(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31224), ResourceBlob.ReadInt32(31228)));
            // Rows come in pairs, one for CurrentYear and one for NextYear, and each row reads its
            // own month and day offsets, so the two dates of a pair need not match; an
            // out-of-range stored month or day makes the DateTime constructor throw.
            NICSAppointments.Rows.Add(new DateTime(NextYear, ResourceBlob.ReadInt32(31240), ResourceBlob.ReadInt32(31244)));
            // Only the year and month of this DateTime matter, because NthDayOfWeek rebuilds its
            // own date from Year and Month and ignores the day passed in.
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31256), ResourceBlob.ReadInt32(31260)),
                (DayOfWeek)ResourceBlob.ReadInt32(31264), OrdinalC));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(NextYear, ResourceBlob.ReadInt32(31276), ResourceBlob.ReadInt32(31280)),
                (DayOfWeek)ResourceBlob.ReadInt32(31284), OrdinalC));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31296), ResourceBlob.ReadInt32(31300)),
                (DayOfWeek)ResourceBlob.ReadInt32(31304), OrdinalC));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(NextYear, ResourceBlob.ReadInt32(31316), ResourceBlob.ReadInt32(31320)),
                (DayOfWeek)ResourceBlob.ReadInt32(31324), OrdinalC));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31336), ResourceBlob.ReadInt32(31340)),
                (DayOfWeek)ResourceBlob.ReadInt32(31344), OrdinalE));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(NextYear, ResourceBlob.ReadInt32(31356), ResourceBlob.ReadInt32(31360)),
                (DayOfWeek)ResourceBlob.ReadInt32(31364), OrdinalE));
            NICSAppointments.Rows.Add(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31376), ResourceBlob.ReadInt32(31380)));
            NICSAppointments.Rows.Add(new DateTime(NextYear, ResourceBlob.ReadInt32(31392), ResourceBlob.ReadInt32(31396)));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31408), ResourceBlob.ReadInt32(31412)),
                (DayOfWeek)ResourceBlob.ReadInt32(31416), OrdinalA));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(NextYear, ResourceBlob.ReadInt32(31428), ResourceBlob.ReadInt32(31432)),
                (DayOfWeek)ResourceBlob.ReadInt32(31436), OrdinalA));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31448), ResourceBlob.ReadInt32(31452)),
                (DayOfWeek)ResourceBlob.ReadInt32(31456), OrdinalB));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(NextYear, ResourceBlob.ReadInt32(31468), ResourceBlob.ReadInt32(31472)),
                (DayOfWeek)ResourceBlob.ReadInt32(31476), OrdinalB));
            NICSAppointments.Rows.Add(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31488), ResourceBlob.ReadInt32(31492)));
            NICSAppointments.Rows.Add(new DateTime(NextYear, ResourceBlob.ReadInt32(31504), ResourceBlob.ReadInt32(31508)));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31520), ResourceBlob.ReadInt32(31524)),
                (DayOfWeek)ResourceBlob.ReadInt32(31528), OrdinalD));
            NICSAppointments.Rows.Add(NthDayOfWeek(new DateTime(NextYear, ResourceBlob.ReadInt32(31540), ResourceBlob.ReadInt32(31544)),
                (DayOfWeek)ResourceBlob.ReadInt32(31548), OrdinalD));
            NICSAppointments.Rows.Add(new DateTime(CurrentYear, ResourceBlob.ReadInt32(31560), ResourceBlob.ReadInt32(31564)));
            NICSAppointments.Rows.Add(new DateTime(NextYear, ResourceBlob.ReadInt32(31576), ResourceBlob.ReadInt32(31580)));

            // Move dates that fall on a weekend to a nearby weekday.
            foreach (DataRow row in NICSAppointments.Rows)
            {
                // The weekday number is compared with a stored value, and on a match the date
                // moves by a stored number of days.
                if ((int)Convert.ToDateTime(row[Strings.Schedule.Date]).DayOfWeek == ResourceBlob.ReadInt32(31584))
                {
                    row[Strings.Schedule.Date] = Convert.ToDateTime(row[Strings.Schedule.Date]).AddDays(ResourceBlob.ReadDouble(31588));
                }
                // This check runs after the first shift and reads the updated cell, so a date that
                // the first shift moved onto a Sunday is shifted again.
                if (Convert.ToDateTime(row[Strings.Schedule.Date]).DayOfWeek == DayOfWeek.Sunday)
                {
                    row[Strings.Schedule.Date] = Convert.ToDateTime(row[Strings.Schedule.Date]).AddDays(ResourceBlob.ReadDouble(31596));
                }
            }

            // Marks every edited row Unchanged, so callers checking RowState or GetChanges see no
            // pending modifications from the shifts above.
            NICSAppointments.AcceptChanges();

            // Return the updated DataTable.
            return NICSAppointments;
        }

        // Date calculation to find the Nth occurrence of a weekday in the
        // month of someDate, where N is monthOrdinal. A result that runs
        // past the end of the month is moved back.
        static private DateTime NthDayOfWeek(DateTime someDate,
          DayOfWeek dayToCalc, int monthOrdinal)
        {
            // Starts from a stored day of someDate's month; a day that does not exist in that
            // month throws.
            DateTime tmpDate = new DateTime(someDate.Year,
              someDate.Month, ResourceBlob.ReadInt32(31604));
            int baseOffset = ResourceBlob.ReadInt32(31608);
            // Only the weekday of shiftedDate is used below, so the multiplier and added constant
            // matter only through the weekday they produce.
            DateTime shiftedDate = tmpDate.AddDays(ResourceBlob.ReadInt32(31612)
              * ((int)dayToCalc + ResourceBlob.ReadInt32(31616)));
            // Moves tmpDate by baseOffset minus that weekday number (Sunday is 0, Saturday is 6),
            // which fixes the first candidate date before the ordinal is applied.
            DateTime result = tmpDate.AddDays(baseOffset - (int)shiftedDate.DayOfWeek);
            // Steps forward by the stored step size for each ordinal beyond the stored base
            // ordinal.
            result = result.AddDays((monthOrdinal - ResourceBlob.ReadInt32(31620))
              * ResourceBlob.ReadInt32(31624));
            // Dates on or past tmpDate advanced by the stored number of months receive a single
            // stored adjustment, applied once only.
            if (result >= tmpDate.AddMonths(ResourceBlob.ReadInt32(31628)))
            {
                result = result.AddDays(ResourceBlob.ReadDouble(31632));
            }
            return result;
        }
    }
}
