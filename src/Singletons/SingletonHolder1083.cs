using System;

namespace Singletons
{
    /// <summary>
    /// Sets the hatch style of a chart point.
    /// </summary>
    internal static partial class SingletonHolder1083
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.DataPoint point, System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle style) { point.BackHatchStyle = style; }
    }
}
