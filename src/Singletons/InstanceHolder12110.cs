namespace Singletons
{
    /// <summary>
    /// A point's border width.
    /// </summary>
    internal static partial class InstanceHolder12110
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.DataPoint point, int width) { point.BorderWidth = width; }
    }
}
