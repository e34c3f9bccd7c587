using System;

namespace Singletons
{
    /// <summary>
    /// Sets the colour of a chart point.
    /// </summary>
    internal static partial class PointColorSetter
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.DataPoint point, System.Drawing.Color color) { point.Color = color; }
    }
}
