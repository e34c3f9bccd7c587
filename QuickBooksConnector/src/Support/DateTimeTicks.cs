using System;

namespace QuickBooksConnector
{
    /// <summary>A date/time (or a duration as ticks) passed as a statement parameter value.</summary>
    internal sealed class DateTimeTicks
    {
        public readonly long Ticks;
        public readonly bool IsDate;

        public DateTimeTicks(DateTime value)
        {
            Ticks = value.Ticks;
            IsDate = true;
        }

        public DateTimeTicks(long ticks)
        {
            Ticks = ticks;
        }

        /// <summary>qbXML text: a date as yyyy-MM-dd (with time when it has one), a duration as PTnHnMnS.</summary>
        public override string ToString()
        {
            if (IsDate)
            {
                DateTime d = new DateTime(Ticks);
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-ddTHH:mm:ss");
            }
            TimeSpan t = new TimeSpan(Ticks);
            return "PT" + (int)t.TotalHours + "H" + t.Minutes + "M" + t.Seconds + "S";
        }
    }
}
