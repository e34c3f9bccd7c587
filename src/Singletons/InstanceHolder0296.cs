using System;

namespace Singletons
{
    /// <summary>
    /// Sets the label of a chart point.
    /// </summary>
    internal static partial class InstanceHolder0296
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.DataPoint point, string label) { point.Label = label; }
    }
}
