using System;

namespace Singletons
{
    /// <summary>
    /// The kind of chart element a hit test found.
    /// </summary>
    internal static partial class SingletonHolder0392
    {
        public static System.Windows.Forms.DataVisualization.Charting.ChartElementType Invoke(System.Windows.Forms.DataVisualization.Charting.HitTestResult hit) { return hit.ChartElementType; }
    }
}
