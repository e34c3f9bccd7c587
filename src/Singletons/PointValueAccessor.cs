using System;

namespace Singletons
{
    /// <summary>
    /// The label of a chart point.
    /// </summary>
    internal static partial class PointValueAccessor
    {
        public static string Invoke(System.Windows.Forms.DataVisualization.Charting.DataPoint point) { return point.Label; }
    }
}
