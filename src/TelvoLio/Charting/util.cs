// util: date helper of the chart window (ChartFormMain.BuildChartReport.cs: util.Year(periodKey), the period's date for the chart title).
using System;

namespace TelvoLio.Charting
{
    internal static class util
    {
        /// <summary>The first day of the year of the date written in text.</summary>
        public static DateTime Year(string text)
        {
            return new DateTime(DateTime.Parse(text).Year, 1, 1);
        }
    }
}
