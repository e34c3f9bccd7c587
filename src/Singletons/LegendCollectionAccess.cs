namespace Singletons
{
    /// <summary>
    /// The legend of that name.
    /// </summary>
    internal static partial class LegendCollectionAccess
    {
        public static System.Windows.Forms.DataVisualization.Charting.Legend Invoke(System.Windows.Forms.DataVisualization.Charting.LegendCollection legends, string name) { return legends[name]; }
    }
}
