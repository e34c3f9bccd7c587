using System;

namespace Singletons
{
    /// <summary>
    /// The point index a chart hit test found.
    /// </summary>
    internal static partial class InstanceHolder54
    {
        public static int Invoke(System.Windows.Forms.DataVisualization.Charting.HitTestResult hit) { return hit.PointIndex; }
    }
}
