using System;

namespace Singletons
{
    /// <summary>
    /// What a chart shows at a position. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0024
    {
        public static System.Windows.Forms.DataVisualization.Charting.HitTestResult Invoke(System.Windows.Forms.DataVisualization.Charting.Chart chart, int x, int y) { return chart.HitTest(x, y); }
    }
}
