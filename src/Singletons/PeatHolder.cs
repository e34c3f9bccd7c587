using System;

namespace Singletons
{
    /// <summary>
    /// The series of a chart.
    /// </summary>
    internal static partial class PeatHolder
    {
        public static System.Windows.Forms.DataVisualization.Charting.SeriesCollection Invoke(System.Windows.Forms.DataVisualization.Charting.Chart chart) { return chart.Series; }
    }
}
