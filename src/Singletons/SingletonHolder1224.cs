using System;

namespace Singletons
{
    /// <summary>
    /// Sets the chart type of a series.
    /// </summary>
    internal static partial class SingletonHolder1224
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.Series series, System.Windows.Forms.DataVisualization.Charting.SeriesChartType type) { series.ChartType = type; }
    }
}
