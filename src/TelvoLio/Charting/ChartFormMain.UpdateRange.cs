/*
 * Builds date ranges from the year shown on a button, loads chart data for them, and copies slider
 * positions into a named custom property of chart series. btnUpdateRange_Click derives a start and
 * end date within one year and stores their formatted text in chartTitle and chartSubtitle. It
 * passes both to LoadChartData, then rewrites the two button captions with neighbouring years, so
 * each click reads the caption the previous click left.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TelvoLio.Charting
{
    public partial class ChartFormMain : OfficeForm
    {
        private void btnUpdateRange_Click(object sender, EventArgs e)
        {
            DateTime rangeStart, rangeEnd, previousStart, nextStart;

            // The button text must parse as a date after the resource prefix and also as a plain
            // integer further down; otherwise a FormatException ends the handler before any data
            // loads.
            DateTime currST = DateTime.Parse(string.Concat(StringResources.GetString(283568), secondaryEndButton.Text));
            // Only the year of the parsed value is kept; the month and day come from constants,
            // and an impossible combination makes the DateTime constructor throw.
            rangeStart = new DateTime(currST.Year, IntConstants.GetFlag(64192), IntConstants.GetFlag(64196));

            currST = DateTime.Parse(string.Concat(StringResources.GetString(283568), secondaryEndButton.Text));
            rangeEnd = new DateTime(currST.Year, IntConstants.GetFlag(64200), IntConstants.GetFlag(64204));

            chartTitle = rangeStart.ToString(StringResources.GetString(26347));
            chartSubtitle = rangeEnd.ToString(StringResources.GetString(26347));
            LoadChartData(chartTitle, chartSubtitle, StringResources.GetString(269502));

            // Both years are read from the caption before it is overwritten at the end of the
            // method. For example, a caption of 2020 puts previousStart in 2020 minus one offset
            // and nextStart in 2020 plus the other.
            previousStart = new DateTime(int.Parse(secondaryEndButton.Text) - IntConstants.GetFlag(64208), IntConstants.GetFlag(64212), IntConstants.GetFlag(64216));
            nextStart = new DateTime(int.Parse(secondaryEndButton.Text) + IntConstants.GetFlag(64220), IntConstants.GetFlag(64224), IntConstants.GetFlag(64228));

            fromTimeButton.Text = previousStart.ToString(StringResources.GetString(207049));
            secondaryEndButton.Text = nextStart.ToString(StringResources.GetString(207049));
        }

        private void sliderMainGraphRange_Change(object sender, EventArgs e)
        {
            Series s = overviewChart.Series[StringResources.GetString(283112)];
            string propertyName = StringResources.GetString(283243);
            int sliderValue = minimumSlider.Value;

            // The Series indexer stores a string custom property under the resource-named key, so
            // the slider's number is converted to text first.
            s[propertyName] = sliderValue.ToString();
        }

        private void maximumSlider_Change(object sender, EventArgs e)
        {
            Series s = dataChart.Series[StringResources.GetString(283112)];
            string propertyName = StringResources.GetString(283243);
            int sliderValue = maximumSlider.Value;

            s[propertyName] = sliderValue.ToString();
        }

        private string[] GenerateDynamicDateStrings()
        {
            // The array length and all twelve indices come from constants, so an index outside
            // that length throws IndexOutOfRangeException, and any slot no assignment reaches
            // stays null.
            string[] months = new string[IntConstants.GetFlag(64232)];
            months[IntConstants.GetFlag(64236)] = StringResources.GetString(283577);
            months[IntConstants.GetFlag(64240)] = StringResources.GetString(283592);
            months[IntConstants.GetFlag(64244)] = StringResources.GetString(283609);
            months[IntConstants.GetFlag(64248)] = StringResources.GetString(283620);
            months[IntConstants.GetFlag(64252)] = StringResources.GetString(283631);
            months[IntConstants.GetFlag(64256)] = StringResources.GetString(283638);
            months[IntConstants.GetFlag(64260)] = StringResources.GetString(283647);
            months[IntConstants.GetFlag(64264)] = StringResources.GetString(283656);
            months[IntConstants.GetFlag(64268)] = StringResources.GetString(283669);
            months[IntConstants.GetFlag(64272)] = StringResources.GetString(283688);
            months[IntConstants.GetFlag(64276)] = StringResources.GetString(283703);
            months[IntConstants.GetFlag(64280)] = StringResources.GetString(283720);
            return months;
        }
    }
}
