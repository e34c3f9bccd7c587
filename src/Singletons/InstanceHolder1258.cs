using System;

namespace Singletons
{
    /// <summary>
    /// An enumerator over the points of a series.
    /// </summary>
    internal static partial class InstanceHolder1258
    {
        public static System.Collections.Generic.IEnumerator<System.Windows.Forms.DataVisualization.Charting.DataPoint> Invoke(System.Windows.Forms.DataVisualization.Charting.DataPointCollection points) { return points.GetEnumerator(); }
    }
}
