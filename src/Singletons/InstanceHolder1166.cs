using System;

namespace Singletons
{
    /// <summary>
    /// The series of a chart at an index.
    /// </summary>
    internal static partial class InstanceHolder1166
    {
        public static System.Windows.Forms.DataVisualization.Charting.Series Invoke(System.Windows.Forms.DataVisualization.Charting.SeriesCollection series, int index) { return series[index]; }
    }
}
