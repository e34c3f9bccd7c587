/*
 * Responds to a tab change on the main tab strip by first resetting the visibility of three option
 * groups. It then acts on whichever tab is now selected: it fills charts by key, builds date
 * ranges that label buttons and drive a chart report, or rebuilds a chart and loads its data.
 * LoadChartData fetches parallel lists from dataSource for a start/end pair and key, turns one
 * list into numeric Y values and another into X labels, and binds them to overviewChart or
 * dataChart depending on the key. The fields chartTitle and chartSubtitle are written here before
 * being passed to BuildChartReport, so they keep the last range shown.
 */
namespace TelvoLio.Charting
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using System.Collections;
    using System.Windows.Forms.DataVisualization.Charting;
    using Singletons;
    public partial class ChartFormMain : OfficeForm
    {
        /// <summary>
        /// Runs on every tab switch. The three visibility assignments come first so each tab starts
        /// from the same baseline, and only the selected tab's branch may then override one group.
        /// A tab whose name matches none of the five resource strings gets only this reset.
        /// SelectedTab must be non-null, since its Name is read unconditionally.
        /// </summary>
        private void HandleTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            fourthOptionsGroup.Visible = IntConstants.GetFlag(63668) != 0;
            fifthOptionsGroup.Visible = IntConstants.GetFlag(63672) != 0;
            metricOptionsGroup.Visible = IntConstants.GetFlag(63676) != 0;
            string selectedTabName = mainTabControl.SelectedTab.Name;

            // Tab names are compared with ordinal, case-sensitive string equality, so a tab whose
            // Name differs from the resource string falls through every branch.
            if (selectedTabName == StringResources.GetString(282919))
            {
                PopulateCharts(StringResources.GetString(268753));
            }
            else if (selectedTabName == StringResources.GetString(282970))
            {
                PopulateCharts(StringResources.GetString(269502));
            }
            else if (selectedTabName == StringResources.GetString(283021))
            {
                DateTime today = DateTime.Now;
                // Each date takes the current year, shifted by a flag where one is added or
                // subtracted, plus a month and day from flags. The constructor throws
                // ArgumentOutOfRangeException when that date does not exist, for example month 2
                // and day 29 in a year that is not a leap year.
                DateTime previousStart = new DateTime(today.Year - IntConstants.GetFlag(63688), IntConstants.GetFlag(63692), IntConstants.GetFlag(63696));
                today = DateTime.Now;

                DateTime nextStart = new DateTime(today.Year + IntConstants.GetFlag(63700), IntConstants.GetFlag(63704), IntConstants.GetFlag(63708));
                today = DateTime.Now;

                DateTime rangeStart = new DateTime(today.Year, IntConstants.GetFlag(63712), IntConstants.GetFlag(63716));
                today = DateTime.Now;

                DateTime rangeEnd = new DateTime(today.Year, IntConstants.GetFlag(63720), IntConstants.GetFlag(63724));

                // The button captions use one format string while the title and subtitle use
                // another, so the two pairs of dates can render differently.
                buttonWeek.Text = previousStart.ToString(StringResources.GetString(207049));
                buttonMonth.Text = nextStart.ToString(StringResources.GetString(207049));

                // chartTitle and chartSubtitle are fields, so these values persist after
                // BuildChartReport returns.
                chartTitle = rangeStart.ToString(StringResources.GetString(26347));
                chartSubtitle = rangeEnd.ToString(StringResources.GetString(26347));
                BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(268753));
                // This runs after the reset at the top of the method, so this tab's value for
                // fourthOptionsGroup wins.
                fourthOptionsGroup.Visible = IntConstants.GetFlag(63728) != 0;

            }
            else if (selectedTabName == StringResources.GetString(283056))
            {
                // This uses the same construction as the branch above, but with its own flags, the
                // quarter and year buttons, and fifthOptionsGroup.
                DateTime today = DateTime.Now;
                DateTime previousStart = new DateTime(today.Year - IntConstants.GetFlag(63740), IntConstants.GetFlag(63744), IntConstants.GetFlag(63748));
                today = DateTime.Now;

                DateTime nextStart = new DateTime(today.Year + IntConstants.GetFlag(63752), IntConstants.GetFlag(63756), IntConstants.GetFlag(63760));
                today = DateTime.Now;

                DateTime rangeStart = new DateTime(today.Year, IntConstants.GetFlag(63764), IntConstants.GetFlag(63768));
                today = DateTime.Now;

                DateTime rangeEnd = new DateTime(today.Year, IntConstants.GetFlag(63772), IntConstants.GetFlag(63776));

                buttonQuarter.Text = previousStart.ToString(StringResources.GetString(207049));
                buttonYear.Text = nextStart.ToString(StringResources.GetString(207049));

                chartTitle = rangeStart.ToString(StringResources.GetString(26347));
                chartSubtitle = rangeEnd.ToString(StringResources.GetString(26347));
                BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(269502));
                fifthOptionsGroup.Visible = IntConstants.GetFlag(63780) != 0;

            }
            else if (selectedTabName == StringResources.GetString(283091))
            {
                // This branch sets metricUnitsOption, rebuilds and reloads the chart, then
                // overrides the baseline visibility of metricOptionsGroup.
                metricUnitsOption.Checked = IntConstants.GetFlag(63784) != 0;
                RebuildChart(IntConstants.GetFlag(63788), IntConstants.GetFlag(63792));
                LoadChartData(IntConstants.GetFlag(63796), IntConstants.GetFlag(63800));
                metricOptionsGroup.Visible = IntConstants.GetFlag(63804) != 0;
            }
        }

        /// <summary>
        /// startText must parse under Convert.ToDateTime, which throws FormatException otherwise.
        /// The parsed date only builds startLabel for the chart title, while the raw strings go to
        /// dataSource.
        /// </summary>
        private void LoadChartData(string startText, string endText, string chartKey)
        {
            DateTime startDate = Convert.ToDateTime(startText);
            string startLabel = startDate.ToString(StringResources.GetString(207049));
            // The returned lists are used as parallel arrays: one supplies Y values and another
            // supplies X labels, each picked by a flag index.
            List<string>[] nameLists = dataSource.GetNameListsByKey(startText, endText, chartKey);
            string[] labels;
            // values holds one double per entry of the chosen list, in label order, so DataBindXY
            // pairs them by position.
            double[] values = new double[nameLists[IntConstants.GetFlag(63808)].Count];
            for (int index = IntConstants.GetFlag(63812); index < nameLists[IntConstants.GetFlag(63824)].Count; index += IntConstants.GetFlag(63820))
            {

                values[index] = Convert.ToDouble(nameLists[IntConstants.GetFlag(63816)][index]);

            }
            labels = nameLists[IntConstants.GetFlag(63828)].ToArray();
            int sliderValue;
            // Only the two keys used by the first two tabs bind anything. Any other key leaves
            // both charts untouched, even though the data has already been fetched.
            if (chartKey == StringResources.GetString(268753))
            {
                DataPointCollection overviewPoints = overviewChart.Series[StringResources.GetString(283112)].Points;
                IEnumerable[] overviewValues = new IEnumerable[IntConstants.GetFlag(63832)];
                overviewValues[IntConstants.GetFlag(63836)] = values;
                // DataBindXY replaces the series' points with one point per label, taking X from
                // labels and Y from the single array in overviewValues.
                overviewPoints.DataBindXY(labels, overviewValues);

                overviewChart.Series[StringResources.GetString(283112)].ChartType = (SeriesChartType)IntConstants.GetFlag(63840);

                overviewChart.Series[StringResources.GetString(283112)][StringResources.GetString(283127)] = StringResources.GetString(283154);

                overviewChart.Titles[StringResources.GetString(117048)].Text = StringResources.GetString(283169) + startLabel;

                overviewChart.Legends[IntConstants.GetFlag(63844)].ShadowColor = Color.Black;

                overviewChart.Legends[StringResources.GetString(283222)].Position.Auto = IntConstants.GetFlag(63848) != 0;

                Series overviewSeries = overviewChart.Series[StringResources.GetString(283112)];
                string widthProperty = StringResources.GetString(283243);
                // The custom property named by widthProperty is stored as text, so the slider's
                // integer is converted with ToString. minimumSlider feeds overviewChart here, and
                // maximumSlider feeds dataChart below.
                sliderValue = minimumSlider.Value;
                overviewSeries[widthProperty] = sliderValue.ToString();

                overviewChart.Series[StringResources.GetString(283112)][StringResources.GetString(283270)] = StringResources.GetString(283301);
                overviewChart.Series[StringResources.GetString(283112)].Legend = StringResources.GetString(283318);

            }
            if (chartKey == StringResources.GetString(269502))
            {
                // This mirrors the overview block for dataChart, but it skips the legend shadow
                // setting and uses its own title prefix.
                DataPointCollection dataPoints = dataChart.Series[StringResources.GetString(283112)].Points;
                IEnumerable[] dataValues = new IEnumerable[IntConstants.GetFlag(63852)];
                dataValues[IntConstants.GetFlag(63856)] = values;
                dataPoints.DataBindXY(labels, dataValues);
                dataChart.Series[StringResources.GetString(283112)].ChartType = (SeriesChartType)IntConstants.GetFlag(63860);

                dataChart.Series[StringResources.GetString(283112)][StringResources.GetString(283127)] = StringResources.GetString(283154);
                dataChart.Titles[StringResources.GetString(117048)].Text = StringResources.GetString(283363) + startLabel;

                dataChart.Legends[StringResources.GetString(283222)].Position.Auto = IntConstants.GetFlag(63864) != 0;

                Series dataSeries = dataChart.Series[StringResources.GetString(283112)];
                string widthProperty = StringResources.GetString(283243);
                sliderValue = maximumSlider.Value;
                dataSeries[widthProperty] = sliderValue.ToString();

                dataChart.Series[StringResources.GetString(283112)][StringResources.GetString(283270)] = StringResources.GetString(283301);
                dataChart.Series[StringResources.GetString(283112)].Legend = StringResources.GetString(283318);


            }
        }
    }
}
