using System;

namespace Singletons
{
    /// <summary>
    /// Sets the label of a chart point. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0296
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.DataPoint point, string label) { point.Label = label; }
    }
}
