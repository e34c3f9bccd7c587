using System;

namespace Singletons
{
    /// <summary>
    /// What a chart shows at a position.
    /// </summary>
    internal static partial class InstanceHolder0024
    {
        public static System.Windows.Forms.DataVisualization.Charting.HitTestResult Invoke(System.Windows.Forms.DataVisualization.Charting.Chart chart, int x, int y) { return chart.HitTest(x, y); }
    }
}
