/*
 * Builds the chart report on one of two charts: series, their points and per-category total
 * annotations are rebuilt from dataSource for one period. Both branches run the same fixed order
 * of steps: clear the chart, add one series per retrieved type, add one point per category to each
 * series, anchor a total on the last series, label the nonzero points, then hand the chart to
 * ShowSalespoints. Series index i and point index j line up with the retrieved lists and the
 * category array, and the annotation and labelling steps rely on that.
 */
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;

namespace TelvoLio.Charting
{
    public partial class ChartFormMain : OfficeForm
    {
        /// <summary>
        /// Rebuilds one of two charts for the period in periodKey. The file value picks between
        /// secondChart and fourthChart; apart from that, the two branches do the same steps.
        /// </summary>
        private void BuildChartReport(string periodKey, string title, string file)
        {
            // The period's date is used only in the chart title; the data queries take periodKey
            // itself.
            DateTime time = util.Year(periodKey);
            // The format string comes from the resource manager, so the title text follows the
            // localized date pattern.
            String timeString = time.ToString(LocRM.GetString("m1248"));

            // The file argument is compared with a localized resource string, so it must carry
            // that exact text for the secondChart branch to run.
            if (file == LocRM.GetString("m1726"))
            {
                secondChart.Titles[LocRM.GetString("m98")].Text = LocRM.GetString("m1596") + timeString;
                // Old annotations are anchored to points that the series removal below discards,
                // so they are cleared first.
                secondChart.Annotations.Clear();

                secondChart.ChartAreas[0].BorderColor = System.Drawing.Color.Black;

                // Indices are removed from the highest downward, so each removal leaves the lower
                // indices still to visit in place. Any exception from RemoveAt is swallowed, and
                // the loop goes on to the next lower index.
                for (int i = secondChart.Series.Count; i >= 0; i--)
                {
                    try
                    {
                        secondChart.Series.RemoveAt(i);
                    }
                    catch
                    {
                    }
                }

                // The returned lists are read in parallel. Entry i of record[1] names series i and
                // entry i of record[2] gives its legend text. Only the length of record[0] is
                // used, to bound the loops.
                List<string>[] record = dataSource.RetrieveTypes(periodKey, title, file);
                for (int i = 0; i < record[0].Count; i++)
                {
                    // Because every series was removed above, the series added here take indices
                    // 0, 1, 2 in step with record, which the point loop below relies on.
                    Series load = secondChart.Series.Add(record[1][i]);
                    if (fourthWeeklyOption.Checked)
                    {
                        load.ChartType = SeriesChartType.Line;
                    }
                    else
                    {
                        load.ChartType = SeriesChartType.StackedArea;
                    }
                    load.LegendText = record[2][i];
                }

                // Every series gets one point per category, in the same order, so stacked areas
                // line up. For example, 3 types and 4 categories give 12 count queries and 4
                // points per series.
                String[] type = FilteredCategories();
                for (int i = 0; i < record[0].Count; i += 1)
                {
                    for (int j = 0; j < type.Length; j += 1)
                    {
                        DataPointCollection Points = secondChart.Series[i].Points;
                        String series1 = type[j];
                        Object[] store = new Object[1];
                        store[0] = dataSource.RetrieveCount(periodKey, title, record[1][i], type[j], file);
                        // The one-element store array becomes the params Y-value array, so each
                        // point has a single Y value, the count, against the category name as its
                        // X value.
                        int Index = Points.AddXY(series1, store);
                    }
                }

                for (int z = 0; z < type.Length; z += 1)
                {
                    // Each category's total is queried separately rather than summed from the
                    // points just added.
                    int TotalSales = dataSource.TotalCount(periodKey, title, type[z], file);
                    TextAnnotation newAnnotation = new TextAnnotation();
                    newAnnotation.Text = LocRM.GetString("m3420") + TotalSales.ToString() + LocRM.GetString("m3424");
                    newAnnotation.BackColor = System.Drawing.Color.White;
                    try
                    {
                        // The total is anchored to point z of the last series added. When there
                        // are no series or no such point, the exception is swallowed and that
                        // category gets no total.
                        newAnnotation.AnchorDataPoint = secondChart.Series[record[0].Count - 1].Points[z];
                        // The vertical offset sign depends on the same option that chose Line over
                        // StackedArea for the series.
                        if (fourthWeeklyOption.Checked)
                        {
                            newAnnotation.AnchorOffsetX = 0;
                            newAnnotation.AnchorOffsetY = -5;
                        }
                        else
                        {
                            newAnnotation.AnchorOffsetX = 0;
                            newAnnotation.AnchorOffsetY = 5;
                        }
                        secondChart.Annotations.Add(newAnnotation);
                    }
                    catch
                    {
                    }
                }

                foreach (Series series in secondChart.Series)
                {
                    foreach (DataPoint point in series.Points)
                    {
                        // The length check guards the YValues[0] read. Only nonzero values get a
                        // label, so empty categories stay unlabelled.
                        if (!(point.YValues.Length == 0))
                        {
                            if (point.YValues[0] != 0)
                            {
                                point.IsValueShownAsLabel = true;
                            }
                        }
                    }
                }

                // An interval of 1 gives every category its own axis step.
                secondChart.ChartAreas[0].AxisX.Interval = 1;

                ShowSalespoints(secondChart, 0);
            }
            else
            {
                // Same steps as the secondChart branch, applied to fourthChart with its own title
                // resource.
                fourthChart.Titles[LocRM.GetString("m98")].Text = LocRM.GetString("m2829") + timeString;
                fourthChart.Annotations.Clear();

                fourthChart.ChartAreas[0].BorderColor = System.Drawing.Color.Black;

                // As above, any exception thrown by RemoveAt during the downward removal is
                // swallowed.
                for (int i = fourthChart.Series.Count; i >= 0; i--)
                {
                    try
                    {
                        fourthChart.Series.RemoveAt(i);
                    }
                    catch
                    {
                    }
                }

                List<string>[] record = dataSource.RetrieveTypes(periodKey, title, file);
                for (int i = 0; i < record[0].Count; i++)
                {
                    Series load = fourthChart.Series.Add(record[1][i]);
                    // Here the chart type is chosen by fifthYearlyOption, while the other branch
                    // uses fourthWeeklyOption.
                    if (fifthYearlyOption.Checked)
                    {
                        load.ChartType = SeriesChartType.Line;
                    }
                    else
                    {
                        load.ChartType = SeriesChartType.StackedArea;
                    }
                    load.LegendText = record[2][i];
                }

                String[] type = FilteredCategories();
                for (int i = 0; i < record[0].Count; i += 1)
                {
                    for (int j = 0; j < type.Length; j += 1)
                    {
                        DataPointCollection Points = fourthChart.Series[i].Points;
                        String series1 = type[j];
                        Object[] store = new Object[1];
                        // One count query runs per series and category pair, in the same order as
                        // the other branch.
                        store[0] = dataSource.RetrieveCount(periodKey, title, record[1][i], type[j], file);
                        int Index = Points.AddXY(series1, store);
                    }
                }

                for (int z = 0; z < type.Length; z += 1)
                {
                    int TotalSales = dataSource.TotalCount(periodKey, title, type[z], file);
                    TextAnnotation newAnnotation = new TextAnnotation();
                    newAnnotation.Text = LocRM.GetString("m3420") + TotalSales.ToString() + LocRM.GetString("m3424");
                    newAnnotation.BackColor = System.Drawing.Color.White;
                    try
                    {
                        // A missing series or point again skips this category's total silently.
                        newAnnotation.AnchorDataPoint = fourthChart.Series[record[0].Count - 1].Points[z];
                        if (fifthYearlyOption.Checked)
                        {
                            newAnnotation.AnchorOffsetX = 0;
                            newAnnotation.AnchorOffsetY = -5;
                        }
                        else
                        {
                            newAnnotation.AnchorOffsetX = 0;
                            newAnnotation.AnchorOffsetY = 5;
                        }
                        fourthChart.Annotations.Add(newAnnotation);
                    }
                    catch
                    {
                    }
                }

                foreach (Series series in fourthChart.Series)
                {
                    foreach (DataPoint point in series.Points)
                    {
                        // Only nonzero values get a label, as in the other branch.
                        if (!(point.YValues.Length == 0))
                        {
                            if (point.YValues[0] != 0)
                            {
                                point.IsValueShownAsLabel = true;
                            }
                        }
                    }
                }

                fourthChart.ChartAreas[0].AxisX.Interval = 1;

                ShowSalespoints(fourthChart, 0);
            }
        }
    }
}
