using TelvoLio.Controls;
using Xunit;

namespace TelvoLio.Tests
{
    // The 4473 date boxes (ComboBoxDate) of the seller window.
    public class DateBoxTests
    {
        // A month box lists "01".."12"; choosing February gives 28 days, which a day box then lists.
        [Fact]
        public void MonthChoiceSetsTheDaysTheDayBoxLists()
        {
            using (var month = new ComboBoxDate { ComboType = ComboDateEnum.Month })
            using (var day = new ComboBoxDate { ComboType = ComboDateEnum.Day })
            {
                month.SetComboData();
                Assert.Equal(12, month.Items.Count);
                month.SelectedIndex = 1;
                Assert.Equal(28, month.Days);
                month.SelectedIndex = 3;
                Assert.Equal(30, month.Days);

                day.Days = month.Days;
                day.SetComboData();
                Assert.Equal(30, day.Items.Count);
                Assert.Equal("01", day.Items[0]);
            }
        }

        // While HaltSelection is set the day count is not updated and SelectedIndexChanged is not raised.
        [Fact]
        public void HaltSelectionKeepsTheDaysAndTheEvent()
        {
            using (var month = new ComboBoxDate { ComboType = ComboDateEnum.Month })
            {
                month.SetComboData();
                int raised = 0;
                month.SelectedIndexChanged += (s, e) => raised++;
                month.HaltSelection = true;
                month.SelectedIndex = 1;
                Assert.Equal(0, month.Days);
                Assert.Equal(0, raised);
            }
        }
    }
}
