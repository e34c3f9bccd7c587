using System;

namespace Singletons
{
    /// <summary>
    /// The titles of a chart.
    /// </summary>
    internal static partial class SingletonHolder061
    {
        public static System.Windows.Forms.DataVisualization.Charting.TitleCollection Invoke(System.Windows.Forms.DataVisualization.Charting.Chart chart) { return chart.Titles; }
    }
}
