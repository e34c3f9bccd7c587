using System.Linq;
using TelvoLio.Controls;
using Xunit;

namespace TelvoLio.Tests
{
    // The 4473 date boxes (ComboBoxDate) of the seller window, and the list box they stand beside (ComboBoxBase).
    public class DateBoxTests
    {
        // A list box with a blank first row loads its list for the first time: the blank row heads the list and is shown.
        // Its statement (IDType.SelectValues) is the server's, which the shipped schema lacks: the test adds it, empty.
        [Fact]
        public void ListBoxWithABlankRowLoadsOnItsFirstLoad()
        {
            using (var sql = new TelvoLio.Tests.SqlServerStandIn())
            using (var box = new ComboBoxBase { ComboType = ComboTypeEnum.ID, AddEmptyRow = true })
            {
                sql.Scalar("CREATE PROCEDURE IDType.SelectValues AS SELECT Label, Name FROM (SELECT 'DL' AS Label, 'Driver licence' AS Name) t WHERE 1 = 0");
                box.SetComboData();
                Assert.Equal("", box.ComboDataDT.Rows.Cast<System.Data.DataRow>().Single()[0]);
                Assert.Equal("", box.Text);
            }
        }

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
