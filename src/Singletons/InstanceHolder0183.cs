using System;

namespace Singletons
{
    /// <summary>
    /// The point of a series at an index. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0183
    {
        public static System.Windows.Forms.DataVisualization.Charting.DataPoint Invoke(System.Windows.Forms.DataVisualization.Charting.DataPointCollection points, int index) { return points[index]; }
    }
}
