using System;

namespace Singletons
{
    /// <summary>
    /// The point of a series at an index.
    /// </summary>
    internal static partial class InstanceHolder0183
    {
        public static System.Windows.Forms.DataVisualization.Charting.DataPoint Invoke(System.Windows.Forms.DataVisualization.Charting.DataPointCollection points, int index) { return points[index]; }
    }
}
