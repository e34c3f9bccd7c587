namespace Singletons
{
    /// <summary>
    /// A chart's legends.
    /// </summary>
    internal static partial class FellHolder
    {
        public static System.Windows.Forms.DataVisualization.Charting.LegendCollection Invoke(System.Windows.Forms.DataVisualization.Charting.Chart chart) { return chart.Legends; }
    }
}
