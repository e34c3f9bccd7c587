namespace Singletons
{
    /// <summary>
    /// A legend's position on the chart.
    /// </summary>
    internal static partial class SingletonHolder1045
    {
        public static System.Windows.Forms.DataVisualization.Charting.ElementPosition Invoke(System.Windows.Forms.DataVisualization.Charting.Legend legend) { return legend.Position; }
    }
}
