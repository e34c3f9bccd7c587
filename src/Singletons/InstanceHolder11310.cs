using System;

namespace Singletons
{
    /// <summary>
    /// The points of a chart series.
    /// </summary>
    internal static partial class InstanceHolder11310
    {
        public static System.Windows.Forms.DataVisualization.Charting.DataPointCollection Invoke(System.Windows.Forms.DataVisualization.Charting.Series series) { return series.Points; }
    }
}
