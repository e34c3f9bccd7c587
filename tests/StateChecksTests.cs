using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

namespace TelvoLio.Tests
{
    // 014: the state background-check windows (TelvoLio.LEEP).
    public class StateChecksTests
    {
        // The closed days the Commercial Vendor window counts a state waiting period around: the federal
        // holidays of this year and next, a Saturday holiday kept on the Friday before, a Sunday one on the
        // Monday after.
        [Fact]
        public void HolidayTableHasTheObservedFederalHolidaysOfThisAndNextYear()
        {
            var type = Type.GetType("TelvoLio.LEEP.NICSFormPA, TelvoLio", true);
            var window = FormatterServices.GetUninitializedObject(type);
            var table = (DataTable)type.GetMethod("BuildHolidayTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
            var days = table.Rows.Cast<DataRow>().Select(r => (DateTime)r["dateClosed"]).ToList();

            Assert.Equal(20, days.Count);
            Assert.DoesNotContain(days, d => d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday);
            int year = DateTime.Now.Year;
            foreach (int y in new[] { year, year + 1 })
            {
                var november = Enumerable.Range(1, 30).Select(d => new DateTime(y, 11, d));
                Assert.Contains(november.Where(d => d.DayOfWeek == DayOfWeek.Thursday).ElementAt(3), days);
                var may = Enumerable.Range(1, 31).Select(d => new DateTime(y, 5, d));
                Assert.Contains(may.Last(d => d.DayOfWeek == DayOfWeek.Monday), days);
                var july4 = new DateTime(y, 7, 4);
                Assert.Contains(july4.DayOfWeek == DayOfWeek.Saturday ? july4.AddDays(-1) : july4.DayOfWeek == DayOfWeek.Sunday ? july4.AddDays(1) : july4, days);
            }
        }
    }
}
