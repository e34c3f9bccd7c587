using System;

namespace Singletons
{
    /// <summary>
    /// The series of a chart with a name.
    /// </summary>
    internal static partial class SingletonHolder0125
    {
        public static System.Windows.Forms.DataVisualization.Charting.Series Invoke(System.Windows.Forms.DataVisualization.Charting.SeriesCollection series, string name) { return series[name]; }
    }
}
