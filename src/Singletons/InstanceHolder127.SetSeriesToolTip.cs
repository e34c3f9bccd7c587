namespace Singletons
{
    /// <summary>
    /// Sets the tooltip a chart series' points show.
    /// </summary>
    internal static partial class InstanceHolder127
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.Series series, string toolTip) { series.ToolTip = toolTip; }
    }
}
