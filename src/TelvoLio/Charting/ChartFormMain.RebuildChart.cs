/*
 * Rebuilds a chart from the form's data source and drives it from UI events. Year navigation
 * parses the year button text into a start and end date, formats them as a title pair and passes
 * them to BuildChartReport. The date, range and period handlers call BuildChartReport again with
 * that stored pair. Each metric option handler, while its option is checked, calls RebuildChart
 * with fixed bounds, sets the columnStart and columnEnd labels, calls LoadChartData and then
 * clears the grid column filters. RebuildChart empties the chart and adds one series per name
 * returned for the range, with one point per x step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Charting
{
    public partial class ChartFormMain : OfficeForm
    {
        #region Private/Protected Methods

        private void RefreshChart(object sender, EventArgs e)
        {
            DateTime periodStart = default, periodEnd = default, previousYear = default, nextYear = default;
            // The year comes from parsing a resource prefix plus the button text as a date; only
            // its Year is kept, and the month and day come from constants.
            DateTime yearDate = Convert.ToDateTime(StringResources.GetString(283568) + buttonYear.Text);
            periodStart = new DateTime(yearDate.Year, IntConstants.GetFlag(64804), IntConstants.GetFlag(64808));
            yearDate = Convert.ToDateTime(StringResources.GetString(283568) + buttonYear.Text);
            periodEnd = new DateTime(yearDate.Year, IntConstants.GetFlag(64812), IntConstants.GetFlag(64816));
            // chartTitle and chartSubtitle are fields, so the date and range handlers below keep
            // using this period until RefreshChart runs again.
            chartTitle = periodStart.ToString(StringResources.GetString(26347));
            chartSubtitle = periodEnd.ToString(StringResources.GetString(26347));
            BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(269502));
            // Convert.ToInt32 reads the same button text, so buttonYear.Text must hold a plain
            // integer here or a FormatException is thrown.
            previousYear = new DateTime(Convert.ToInt32(buttonYear.Text) - IntConstants.GetFlag(64820), IntConstants.GetFlag(64824), IntConstants.GetFlag(64828));
            nextYear = new DateTime(Convert.ToInt32(buttonYear.Text) + IntConstants.GetFlag(64832), IntConstants.GetFlag(64836), IntConstants.GetFlag(64840));
            buttonQuarter.Text = previousYear.ToString(StringResources.GetString(207049));
            // buttonYear.Text is overwritten only after every read of it above; moving this
            // assignment earlier would change the period computed in this same call.
            buttonYear.Text = nextYear.ToString(StringResources.GetString(207049));
        }

        /// <summary>
        /// The date handlers pass one resource key and the range and period handlers pass another;
        /// all of them reuse the title pair last stored by RefreshChart.
        /// </summary>
        private void OnStartDateChanged(object sender, EventArgs e)
        {
            BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(268753));
        }

        private void OnEndDateChanged(object sender, EventArgs e)
        {
            BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(268753));
        }

        private void OnRangeChanged(object sender, EventArgs e)
        {
            BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(269502));
        }

        private void OnPeriodChanged(object sender, EventArgs e)
        {
            BuildChartReport(chartTitle, chartSubtitle, StringResources.GetString(269502));
        }

        private void RebuildChart(int upper, int lower)
        {
            chart.Titles[IntConstants.GetFlag(64844)].Text = string.Empty;
            List<string>[] nameLists;
            int index;
            // Counts down from Series.Count with each RemoveAt wrapped in an empty catch, so an
            // index that holds no series is skipped and the loop still runs to its lower bound.
            for (index = chart.Series.Count; index >= IntConstants.GetFlag(64852); index -= IntConstants.GetFlag(64848))
            {
                try
                {
                    chart.Series.RemoveAt(index);
                }
                catch
                {
                }
            }

            // nameLists is an array of parallel lists: the same seriesIndex picks query text from
            // one list and the series name from another, so those lists need at least as many
            // entries as the list that bounds the loop.
            nameLists = dataSource.GetNameListsByRange(upper, lower);
            int seriesIndex = IntConstants.GetFlag(64856);
            int count;
            while (seriesIndex < nameLists[IntConstants.GetFlag(64880)].Count)
            {
                // count is the query result over the whole upper and lower range; the legend shows
                // name, separator, count and suffix, for example a name followed by 42.
                count = dataSource.ExecuteScalarIntWithArgs(nameLists[IntConstants.GetFlag(64860)][seriesIndex], upper, lower);
                chart.Series.Add(nameLists[IntConstants.GetFlag(64864)][seriesIndex]);
                chart.Series[seriesIndex].ChartType = (SeriesChartType)IntConstants.GetFlag(64868);
                chart.Series[seriesIndex].LegendText = nameLists[IntConstants.GetFlag(64872)][seriesIndex] + StringResources.GetString(283855) + count.ToString() + StringResources.GetString(199170);
                seriesIndex += IntConstants.GetFlag(64876);
            }

            int pointIndex = IntConstants.GetFlag(64884);
            // This pass addresses chart.Series by position, so it assumes the series sit at the
            // same indices the first loop gave them.
            while (pointIndex < nameLists[IntConstants.GetFlag(64900)].Count)
            {
                // x runs from lower to upper inclusive, and each point is the query result for x
                // and lower. With lower 1, upper 3 and a step of 1, this adds points at x = 1, 2
                // and 3; if lower is greater than upper, no points are added.
                for (int x = lower; x <= upper; x += IntConstants.GetFlag(64892))
                {
                    chart.Series[pointIndex].Points.AddXY(x, dataSource.ExecuteScalarIntWithArgs(nameLists[IntConstants.GetFlag(64888)][pointIndex], x, lower));
                }

                pointIndex += IntConstants.GetFlag(64896);
            }

            // Fixing Maximum and Minimum to the requested range stops the axis from scaling to the
            // data instead.
            chart.ChartAreas[IntConstants.GetFlag(64904)].AxisX.Maximum = upper;
            chart.ChartAreas[IntConstants.GetFlag(64908)].AxisX.Minimum = lower;
            chart.ChartAreas[IntConstants.GetFlag(64912)].AxisX.Interval = IntConstants.GetDouble(64916);
            ApplyChartStyle(chart, (byte)IntConstants.GetFlag(64924));
        }

        private void OnWeeklyChanged(object sender, EventArgs e)
        {
            // The Checked guard makes the handler do nothing when the event fires while its option
            // is cleared.
            if (metricUnitsOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(64928), IntConstants.GetFlag(64932));
                // columnStart and columnEnd are assigned before LoadChartData runs, and
                // LoadChartData gets its own pair of bounds, separate from those given to
                // RebuildChart.
                columnStart = StringResources.GetString(283860);
                columnEnd = StringResources.GetString(5634);
                LoadChartData(IntConstants.GetFlag(64936), IntConstants.GetFlag(64940));
                ClearColumns();
            }
        }

        private void OnMonthlyChanged(object sender, EventArgs e)
        {
            if (metricSalesOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(64944), IntConstants.GetFlag(64948));
                columnStart = StringResources.GetString(283865);
                columnEnd = StringResources.GetString(5634);
                LoadChartData(IntConstants.GetFlag(64952), IntConstants.GetFlag(64956));
                ClearColumns();
            }
        }

        private void OnCustomChanged(object sender, EventArgs e)
        {
            if (metricRateOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(64960), IntConstants.GetFlag(64964));
                columnStart = StringResources.GetString(283870);
                columnEnd = StringResources.GetString(5634);
                LoadChartData(IntConstants.GetFlag(64968), IntConstants.GetFlag(64972));
                ClearColumns();
            }
        }

        private void OnAllChanged(object sender, EventArgs e)
        {
            if (metricCountOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(64976), IntConstants.GetFlag(64980));
                columnStart = StringResources.GetString(283875);
                columnEnd = StringResources.GetString(5634);
                LoadChartData(IntConstants.GetFlag(64984), IntConstants.GetFlag(64988));
                ClearColumns();
            }
        }

        private void OnYearToDateChanged(object sender, EventArgs e)
        {
            if (metricVolumeOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(64992), IntConstants.GetFlag(64996));
                columnStart = StringResources.GetString(283865);
                columnEnd = StringResources.GetString(283860);
                LoadChartData(IntConstants.GetFlag(65000), IntConstants.GetFlag(65004));
                ClearColumns();
            }
        }

        private void OnHalfYearChanged(object sender, EventArgs e)
        {
            if (metricProfitOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(65008), IntConstants.GetFlag(65012));
                columnStart = StringResources.GetString(283870);
                columnEnd = StringResources.GetString(283865);
                LoadChartData(IntConstants.GetFlag(65016), IntConstants.GetFlag(65020));
                ClearColumns();
            }
        }

        private void OnYearlyChanged(object sender, EventArgs e)
        {
            if (metricCostOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(65024), IntConstants.GetFlag(65028));
                columnStart = StringResources.GetString(283875);
                columnEnd = StringResources.GetString(283870);
                LoadChartData(IntConstants.GetFlag(65032), IntConstants.GetFlag(65036));
                ClearColumns();
            }
        }

        private void OnQuarterlyChanged(object sender, EventArgs e)
        {
            if (metricMarginOption.Checked)
            {
                RebuildChart(IntConstants.GetFlag(65040), IntConstants.GetFlag(65044));
                columnStart = StringResources.GetString(283882);
                columnEnd = StringResources.GetString(5634);
                LoadChartData(IntConstants.GetFlag(65048), IntConstants.GetFlag(65052));
                ClearColumns();
            }
        }

        /// <summary>
        /// RecordCount serves as the upper bound for both calls and, as text, as columnStart, so
        /// this range follows the record count instead of a fixed value.
        /// </summary>
        private void OnSelectedColumnChanged(object sender, EventArgs e)
        {
            if (autoRefreshOption.Checked)
            {
                RebuildChart(RecordCount, IntConstants.GetFlag(65056));
                columnStart = RecordCount.ToString();
                columnEnd = StringResources.GetString(283882);
                LoadChartData(RecordCount, IntConstants.GetFlag(65060));
                ClearColumns();
            }
        }

        private void OnColumnGridChanged(object sender, EventArgs e)
        {
            // Only the primary grid's own filter expression is cleared here; the per-column
            // expressions stay, unlike in ClearColumns.
            columnGrid.PrimaryGrid.FilterExpr = null;
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            ClearColumns();
        }

        /// <summary>
        /// Sets every primary grid column's FilterExpr to null; it runs at the end of each metric
        /// handler and from the reset button.
        /// </summary>
        private void ClearColumns()
        {
            foreach (var c in columnGrid.PrimaryGrid.Columns)
            {
                c.FilterExpr = null;
            }
        }

        #endregion
    }
}
